/*
 * A flat record of public fields with no logic. Identifiers, names, FDATE and FTIME are strings.
 * Prices, quantities and counts are floats, including three numbered Buy and three numbered Sal
 * price and quantity pairs. Strings start as null and floats start at 0.
 */
namespace LaJiFenLei {
    public class DataTableRemoteData {
        public float AvgPrice;
        public float BuyPrice1;
        public float BuyPrice2;
        public float BuyPrice3;
        public float BuyQty1;
        public float BuyQty2;
        public float BuyQty3;
        public float ContNum;
        public string ExchangeID;
        public string FDATE;
        public string FTIME;
        public float HighPrice;
        public float HoldNum;
        public float LowPrice;
        public float NewPrice;
        public float OpenPrice;
        public float RaiseLose;
        public float SalPrice1;
        public float SalPrice2;
        public float SalPrice3;
        public float SalQty1;
        public float SalQty2;
        public float SalQty3;
        public float SetPrice;
        public string WareID;
        public string WareName;
    }
}
