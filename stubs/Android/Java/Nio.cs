// Part of the Android host stand-in: java.nio buffers over an array, and the GL10 interface.
using Android.Runtime;

namespace Java.Nio
{
    /// <summary>
    /// Only Capacity is offered here. Unlike java.nio buffers, the wrapped array cannot be read or
    /// written through these buffers.
    /// </summary>
    [Register("java/nio/ByteBuffer")]
    public sealed class ByteBuffer : Java.Lang.Object
    {
        private readonly sbyte[] array;

        private ByteBuffer(sbyte[] array)
        {
            this.array = array;
        }

        public static ByteBuffer Wrap(sbyte[] array) => new ByteBuffer(array);

        public int Capacity() => array.Length;
    }

    [Register("java/nio/IntBuffer")]
    public sealed class IntBuffer : Java.Lang.Object
    {
        private readonly int[] array;

        private IntBuffer(int[] array)
        {
            this.array = array;
        }

        public static IntBuffer Wrap(int[] array) => new IntBuffer(array);

        public int Capacity() => array.Length;
    }
}

namespace Javax.Microedition.Khronos.Opengles
{
    [Register("javax/microedition/khronos/opengles/GL10", "", "")]
    public interface IGL10 : IJavaObject
    {
    }
}
