using Newtonsoft.Json;

namespace AlvaDex.Model
{
    /// <summary>
    /// Represents the possible results for a <see cref="Response{T}"/>.
    /// </summary>
    public enum ResponseCode
    {
        /// <summary>
        /// Only the member names matter when the enum is shown or compared; no values are assigned,
        /// so the numbering follows declaration order and inserting a member shifts later values.
        /// </summary>
        OK,
        KO,
        REFERENCE_ERROR
    }

    /// <summary>
    /// This class is used to represent the response of the web service.
    /// </summary>
    /// <typeparam name="T">
    /// The type of the content of the response.
    /// </typeparam>
    public class Response<T> where T : class
    {
        /// <summary>
        /// The result of the response.
        /// </summary>
        public bool result { get; set; }

        /// <summary>
        /// The error message. It may be empty.
        /// </summary>
        public string error { get; set; }

        /// <summary>
        /// Some informations about the response.
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// The status code of the response.
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// The content of the response. It may be null.
        /// </summary>
        public T content { get; set; }

        /// <summary>
        /// The type of the response error. It may be <code>null</code>.
        /// </summary>
		public string type { get; set; }
    }
}
