using System.Xml.Serialization;

namespace TorsaVel
{
    /// <summary>
    /// As a struct, assigning or passing it copies every field, so edits to a copy never reach the
    /// original. A default instance leaves every field null. Dates, VAT rate and flags are plain
    /// text with no parsing or validation here.
    /// </summary>
    public struct struct_Factura
    {
        public string NomerF;
        public string typFactura;
        public string DataF;
        public string DataSub;
        public string ToFactura; //в отговор на фактура номер
        public string TypIzvestie; //Вид ввнасяне ат отграничения D – Дебитно известие
        public string OpisanieIzvestie; //Опистанине на акришунка - "за отстъпка", за намалнеи цени - "на количество"
        public string Mestoizdavane;
        public string TypPlachatane;
        public string OsnovanieNoDDS; // Основание за неначисляване на ДДС
        public string Sustavil; // Съставил:
        public string Priel;// Приел:
        public string ProcentDDS;
        //Фирма    
        public string NameF;
        public string CityF;
        public string AdresF;
        public string MolF;
        public string EikF; //ЕИК
        public string BancaF; //Банка
        public string BicF; //BIC
        public string IbanF; //Iban
        public string DdsNomerF; //ДДС номер
        public string IsDDSF;
        //Партнер    
        public string NameP;
        public string CityP;
        public string AdresP;
        public string MolP;
        public string EikP; //ЕИК	
        public string BancaP; //Банка
        public string BicP; //BIC
        public string IbanP; //Iban
        public string DdsNomerP; //ДДС номер
        public string IsDDSP;
    }
}
