/*
 * Holds one shared set of manual lists and builds filtered views from AllManuals. getAllManuals
 * only returns the service response and does not store it, so AllManuals stays empty until a
 * caller fills it. The "my manuals" and search methods rebuild their lists from AllManuals on
 * every call. DeleteManual removes the local PDF through PDFManager before dropping the manual
 * from MyManuals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlvaDex.Droid.Utility;
using AlvaDex.Model;

namespace AlvaDex.Droid.Manager {
    public class ManualsHelper {
        static ManualsHelper _Instance;
        /// <summary>
        /// Creates the instance on first call with empty AllManuals and MyManuals. Shop stays null
        /// until getShop or getSearchAllManuals runs.
        /// </summary>
        public static ManualsHelper Instance() {
            if (_Instance == null) {
                _Instance = new ManualsHelper();
                _Instance.AllManuals = new List<Manuale>();
                _Instance.MyManuals = new List<Manuale>();
            }
            return _Instance;
        }
        public List<Manuale> AllManuals;
        public List<Manuale> MyManuals;
        public List<Manuale> Shop;

        public async Task<Response<List<Manuale>>> getAllManuals() {
            return await Servizi.Manuali_Services.Instance().GetManualiAsync();
        }

        public List<Manuale> getShop() {
            // Shop refers to the same list object as AllManuals, so a change made through either
            // one shows in both.
            Shop = AllManuals;
            return Shop;
        }

        public List<Manuale> getMyManuals() {
            // A manual counts as owned when it is marked purchased or when its PDF already exists
            // in the app data folder.
            MyManuals = AllManuals.FindAll(manual => manual.Acquistato || PDFManager.PDFExist(manual.FileManualeNome));
            return MyManuals;
        }

        public List<Manuale> getSearchAllManuals(string searchItem) {
            Shop = AllManuals;
            if (!string.IsNullOrEmpty(searchItem)) {
                // The match is a case-insensitive substring check, so the search "mot" matches the
                // name "Motore". A null or empty search returns the whole list.
                return Shop.FindAll(manual => manual.Nome.ToLower().Contains(searchItem.ToLower()));
            }
            return Shop;
        }

        public List<Manuale> getSearchMyManuals(string searchItem) {
            MyManuals = AllManuals.FindAll(manual => manual.Acquistato || PDFManager.PDFExist(manual.FileManualeNome));
            if (!string.IsNullOrEmpty(searchItem)) {
                return MyManuals.FindAll(manual => manual.Nome.ToLower().Contains(searchItem.ToLower()));
            }
            return MyManuals;
        }

        public void Refresh() {
        }

        public bool BuyManual(Manuale manuale) {
            return true;
        }

        public bool DeleteManual(Manuale manuale) {
            // Removal from MyManuals is by reference, so a different instance with the same data
            // stays. False is returned when nothing was deleted.
            if (PDFManager.RemoveManual(manuale.FileManualeNome)) {
                MyManuals.Remove(manuale);
                return true;
            }

            return false;
        }

    }
}
