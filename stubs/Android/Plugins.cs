// Part of the Android host stand-in: the plug-ins the app uses. Plugin.CurrentActivity, Glide (sets
// the placeholder, then tries the URL; where loading fails the placeholder stays), the
// billing plug-ins: the store answers unpaid; only a test's own call to
// CrossInAppBilling.AnswerPaidForTest makes it answer paid, and Xamarin.Essentials' SecureStorage
// (values sealed with AES-GCM under a device key, which a phone keeps in its Android Keystore and
// this stand-in in a file of the device's data folder).
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
    }

    public static class CrossCurrentActivity
    {
        private class Current_ : ICurrentActivity
        {
            public Activity Activity { get; set; }
        }

        public static ICurrentActivity Current { get; } = new Current_();
    }
}

namespace Plugin.InAppBilling
{
    public enum ItemType
    {
        InAppPurchase,
    }

    public enum PurchaseState
    {
        Purchased,
        Canceled,
    }

    public enum PurchaseError
    {
        UserCancelled,
    }

    public class InAppBillingPurchase
    {
        public string Id { get; set; }
        public string ProductId { get; set; }
        public string PurchaseToken { get; set; }
        public PurchaseState State { get; set; }
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error) : base(error.ToString())
        {
            PurchaseError = error;
        }

        public PurchaseError PurchaseError { get; }
    }

    public interface IInAppBilling
    {
        Task<bool> ConnectAsync(ItemType itemType = ItemType.InAppPurchase);
        Task DisconnectAsync();
        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload);
    }

    public static class CrossInAppBilling
    {
        private static Func<string, string> paidAnswer;

        public static IInAppBilling Current { get; } = new Store();

        /// <summary>For a test only: the store answers paid with the confirmation code this gives.</summary>
        public static void AnswerPaidForTest(Func<string, string> confirmationFor) => paidAnswer = confirmationFor;

        private class Store : IInAppBilling
        {
            /// <summary>
            /// Reports a connection at once without reaching any store, and DisconnectAsync below
            /// does nothing. The plug-in's own ConnectAsync opens a Google Play Billing connection
            /// and can return false when that fails.
            /// </summary>
            public Task<bool> ConnectAsync(ItemType itemType = ItemType.InAppPurchase) => Task.FromResult(true);

            public Task DisconnectAsync() => Task.CompletedTask;

            public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload)
            {
                if (paidAnswer == null) throw new InAppBillingPurchaseException(PurchaseError.UserCancelled);
                // The purchase token is the caller's payload and the Id is whatever the test's
                // function returns for the product. The plug-in takes both from the store's record
                // of the purchase.
                return Task.FromResult(new InAppBillingPurchase { Id = paidAnswer(productId), ProductId = productId, PurchaseToken = payload, State = PurchaseState.Purchased });
            }
        }
    }

    public static class InAppBillingImplementation
    {
        /// <summary>
        /// The body is empty, so activity results reach no billing code here. The plug-in's own
        /// method hands them on to its purchase flow.
        /// </summary>
        public static void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }
    }
}

namespace Xamarin.InAppBilling
{
    public class Product
    {
        public string ProductId { get; set; }
        public string Title { get; set; }
        public string Price { get; set; }
    }
}

namespace Com.Bumptech.Glide.Request
{
    public class RequestOptions : Java.Lang.Object
    {
        public int PlaceholderId { get; private set; }

        public RequestOptions Placeholder(int resourceId)
        {
            PlaceholderId = resourceId;
            return this;
        }
    }
}

namespace Com.Bumptech.Glide
{
    using Com.Bumptech.Glide.Request;

    public class Glide
    {
        /// <summary>
        /// The activity is ignored and each call makes a fresh manager. Glide's own With binds its
        /// requests to the activity's lifecycle.
        /// </summary>
        public static RequestManager With(Activity activity) => new RequestManager();
    }

    public class RequestManager
    {
        public RequestBuilder Load(string url) => new RequestBuilder(url);
    }

    public class RequestBuilder
    {
        private readonly string url;
        private RequestOptions options;

        internal RequestBuilder(string url)
        {
            this.url = url;
        }

        public RequestBuilder Apply(RequestOptions requestOptions)
        {
            options = requestOptions;
            return this;
        }

        public async void Into(ImageView view)
        {
            if (options != null) view.SetImageResource(options.PlaceholderId);
            try
            {
                // Each load is a plain download with a five second limit and no memory or disk
                // cache. Glide keeps cached images between loads.
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
                {
                    var bytes = await client.GetByteArrayAsync(url);
                    var bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
                    if (bitmap != null) view.SetImageBitmap(bitmap);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

namespace Xamarin.Essentials
{
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.Json;

    public static class SecureStorage
    {
        private const int NonceSize = 12, TagSize = 16;

        private static string Store => Path.Combine(Android.Host.Host.DataFolder, "secure_storage.json");

        private static byte[] DeviceKey()
        {
            var path = Path.Combine(Android.Host.Host.DataFolder, "keystore.bin");
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Android.Host.Host.DataFolder);
                File.WriteAllBytes(path, RandomNumberGenerator.GetBytes(32));
            }
            return File.ReadAllBytes(path);
        }

        private static Dictionary<string, string> Values() => File.Exists(Store) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Store)) : new Dictionary<string, string>();

        private static void Save(Dictionary<string, string> values)
        {
            Directory.CreateDirectory(Android.Host.Host.DataFolder);
            File.WriteAllText(Store, JsonSerializer.Serialize(values));
        }

        public static Task SetAsync(string key, string value)
        {
            var nonce = RandomNumberGenerator.GetBytes(NonceSize);
            var plain = Encoding.UTF8.GetBytes(value);
            var sealedValue = new byte[NonceSize + TagSize + plain.Length];
            using (var aes = new AesGcm(DeviceKey(), TagSize))
                aes.Encrypt(nonce, plain, sealedValue.AsSpan(NonceSize + TagSize), sealedValue.AsSpan(NonceSize, TagSize));
            nonce.CopyTo(sealedValue, 0);
            var values = Values();
            values[key] = Convert.ToBase64String(sealedValue);
            Save(values);
            return Task.CompletedTask;
        }

        public static Task<string> GetAsync(string key)
        {
            if (!Values().TryGetValue(key, out var stored)) return Task.FromResult<string>(null);
            var sealedValue = Convert.FromBase64String(stored);
            var plain = new byte[sealedValue.Length - NonceSize - TagSize];
            using (var aes = new AesGcm(DeviceKey(), TagSize))
                aes.Decrypt(sealedValue.AsSpan(0, NonceSize), sealedValue.AsSpan(NonceSize + TagSize), sealedValue.AsSpan(NonceSize, TagSize), plain);
            return Task.FromResult(Encoding.UTF8.GetString(plain));
        }

        public static bool Remove(string key)
        {
            var values = Values();
            bool removed = values.Remove(key);
            Save(values);
            return removed;
        }
    }
}
