/*
 * Checks the Com.Lormevik bindings through small subclasses that reach members of VNPage and
 * GLBlock. Page builds a page handle from a Document, Block exposes GLBlock's IsCross, its
 * placement and Create_buf, and Listener records VNPage callbacks in the order they arrive. VNPage
 * works on long page handles passed to its static methods.
 */
using System.Collections.Generic;
using Android.Graphics;
using Com.Lormevik.Pdf;
using Com.Lormevik.View;
using Xunit;

namespace Bindings.Tests
{
    public class LormevikTests
    {
        private class Page : VNPage
        {
            /// <summary>
            /// Turns the document's IntPtr handle into the long that Create takes and asks for an
            /// Argb8888 bitmap config.
            /// </summary>
            public static long CreateOn(Document document, int pageNo, int width, int height) =>
                Create(document.Handle.ToInt64(), pageNo, width, height, Bitmap.Config.Argb8888);
        }

        private class Block : GLBlock
        {
            /// <summary>
            /// Builds a block on page 2 at left 100 and top 50 with width and height 100. That
            /// makes Right 200 and Bottom 150, as Placement shows.
            /// </summary>
            public Block(Document document) : base(document, 2, 1f, 100, 50, 100, 100, 0) { }

            /// <summary>
            /// A rectangle overlapping the block crosses it. One that only meets its top-left
            /// corner at 100,50 does not.
            /// </summary>
            public bool Crosses(int left, int top, int right, int bottom) => IsCross(left, top, right, bottom);

            public (int, int, int) Placement => (PageNo, Right, Bottom);

            public static Java.Nio.IntBuffer Buffer(int[] data) => Create_buf(data);
        }

        private class Listener : Java.Lang.Object, VNPage.IVNPageListener
        {
            public readonly List<string> Calls = new List<string>();

            public void BlkDealloc(long p0) => Calls.Add("BlkDealloc");
            public void BlkRender(long p0) => Calls.Add("BlkRender");
            public void Dealloc(long p0) => Calls.Add("Dealloc " + p0);
            public bool Draw(long p0, Canvas p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9) => true;
            public void Render(long p0) => Calls.Add("Render " + p0);
        }

        [Fact]
        public void LaidOutPage_AnswersItsSize_AndConvertsCoordinatesBothWays()
        {
            long page = Page.CreateOn(new Document(), 3, 600, 800);

            // Scale 0.5 turns 600x800 into 300x400, placed at 10,20. GetVX(100) = 100 × 0.5 + 10 =
            // 60, and GetVY(700) = (800 − 700) × 0.5 + 20 = 70. View y therefore runs down from
            // the page top while PDF y runs up, and GetPDFX and GetPDFY undo both mappings.
            VNPage.Layout(page, 10, 20, 0.5f, false);

            Assert.Equal(3, VNPage.GetPageNo(page));
            Assert.Equal((300, 400), (VNPage.GetWidth(page), VNPage.GetHeight(page)));
            Assert.Equal(60, VNPage.GetVX(page, 100));
            Assert.Equal(70, VNPage.GetVY(page, 700));
            Assert.Equal(100f, VNPage.GetPDFX(page, 60));
            Assert.Equal(700f, VNPage.GetPDFY(page, 70));
            Assert.Equal(0, VNPage.LocVert(page, 0, 1000));
            Assert.Equal(1, VNPage.LocVert(page, 0, 10));
        }

        [Fact]
        public void Rendering_TellsTheListener()
        {
            long page = Page.CreateOn(new Document(), 0, 100, 100);
            var listener = new Listener();
            VNPage.Layout(page, 0, 0, 1f, false);
            Assert.False(VNPage.Finished(page));

            VNPage.RenderSync(page, listener, 0, 0, 100, 100);
            VNPage.BlkStart1(page, listener);
            VNPage.BlkEnd(page, listener);
            VNPage.Destroy(page, listener);

            // The listener hears one call per step, in the order the steps were made, and the
            // page-level calls carry the page handle.
            Assert.Equal(new[] { "Render " + page, "BlkRender", "BlkDealloc", "Dealloc " + page }, listener.Calls);
        }

        [Fact]
        public void Block_KnowsWhereItIs_AndWrapsBuffers()
        {
            var block = new Block(new Document());

            Assert.Equal((2, 200, 150), block.Placement);
            Assert.True(block.Crosses(150, 0, 160, 60));
            Assert.False(block.Crosses(0, 0, 100, 50));
            Assert.Equal(3, Block.Buffer(new[] { 1, 2, 3 }).Capacity());
            // Checks only that the static draw call returns without throwing when its target is
            // null.
            GLBlock.DrawQuadFixed(null, 0, 0, 100, 0, 100, 100, 0, 100, 0, 0, 256, 256, 1, 0, 0, 0);
        }
    }
}
