/*
 * Holds five fixed price tables and copies them into priceDetailsList, whose entries stay null
 * until Init runs. Each table has ten entries and starts with 0; how a table or an index is chosen
 * is left to the callers.
 */
using UnityEngine;

public class PriceInfo
{
    [System.Serializable]
    public class PricesDetals
    {
        public int[] price;
    };

    /// <summary>
    /// Init replaces this with a fresh array on every call, so references taken before Init won't
    /// see the new tables.
    /// </summary>
    public static PricesDetals[] priceDetailsList = new PricesDetals[5];


    static int[] price1 = new int[10] {0,400, 500, 600, 800, 1000, 1200, 1500, 2000, 3000 };
    static int[] price2 = new int[10] { 0, 200, 400, 600, 700, 800, 900,1000,1000,1000 };
    static int[] price3 = new int[10] { 0, 100, 200, 300, 400, 500, 600, 700, 800, 800 };
    static int[] price4 = new int[10] { 0, 350, 1000, 1500, 2000, 2500, 3000, 3500, 4000, 5000 };
    static int[] price5 = new int[10] { 0, 500, 1000, 1500, 2000, 2500, 3000, 3500, 4000, 5000 };

    public static void Init()
    {
        #region SetPrices
        // Each table is copied element by element into a new ten-slot array, so changes made
        // through priceDetailsList leave price1 to price5 untouched. A source table longer than
        // ten would overflow the copy.
        priceDetailsList = new PricesDetals[5];
        int i = 0;
        priceDetailsList[i] = new PricesDetals();
        priceDetailsList[i].price = new int[10];
        for (int ind = 0; ind < price1.Length; ind++)
        {
            priceDetailsList[i].price[ind] = price1[ind];
        }
        i++;
        priceDetailsList[i] = new PricesDetals();
        priceDetailsList[i].price = new int[10];
        for (int ind = 0; ind < price2.Length; ind++)
        {
            priceDetailsList[i].price[ind] = price2[ind];
        }
        i++;
        priceDetailsList[i] = new PricesDetals();
        priceDetailsList[i].price = new int[10];
        for (int ind = 0; ind < price3.Length; ind++)
        {
            priceDetailsList[i].price[ind] = price3[ind];
        }
        i++;
        // The last two entries use the fixed indices 3 and 4, so the order of these blocks, not
        // the counter i, decides where each table lands.
        priceDetailsList[3] = new PricesDetals();
        priceDetailsList[3].price = new int[10];
        for (int ind = 0; ind < price4.Length; ind++)
        {
            priceDetailsList[3].price[ind] = price4[ind];
        }
        i++;
        priceDetailsList[4] = new PricesDetals();
        priceDetailsList[4].price = new int[10];
        for (int ind = 0; ind < price5.Length; ind++)
        {
            priceDetailsList[4].price[ind] = price5[ind];
        }
        #endregion
    }

}
