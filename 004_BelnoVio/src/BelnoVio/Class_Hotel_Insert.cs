using System;
using FirebirdSql.Data.FirebirdClient;

namespace BelnoVio
{
    /// <summary>
    /// Writes invoices and pro-formas (H_FACTURI, H_FACTURI_SDR) and their counters for formFacturi.
    /// </summary>
    class Class_Hotel_Insert
    {
        public static bool SaveFacturi(int z, object intD,
            object ID_OBECT, object idEditFactura,
            string intNomerF, object intTypFactura,
            object strToFacturaNo, object intTypIzvestie,
            object strOpisanieIzvestie, object strMestoiIzdavane,
            object intTypPay, object strOsnovanieBezDds,
            object strSustavil, object strPriel,
            object decProcentDDS, object dtDateF, object dtDataSub, object dtDataSaved,
            object strNameF, object strCityF, object strAdresF, object strMolF,
            object strEikF, object strBancaNameF, object strBancaBicF, object strBancaIbanF,
            object strDdsNomerF, object intIsDdsF,
            object strNameP, object strCityP, object strAdresP, object strMolP,
            object strEikP, object strBancaNameP, object strBancaBicP, object strBancaIbanP,
            object strDdsNomerP, object intIsDdsP,
            object strArticul, object strMeasure, object decKol, object decPrice,
            object strVatGroup, object decPriceDDS,
            object strUserName, object DateEdit,
            FbCommand command)
        {
            throw new NotImplementedException();
        }

        public static bool SetFirmaFacturaOrProformaNomer(int intT, object idFirma, object Nomer, FbConnection dbCon)
        {
            throw new NotImplementedException();
        }

        public static bool DeleteOrAnuliraneFacturi(int z, object idEditFactura, object dtDateEdit, FbConnection dbCon)
        {
            throw new NotImplementedException();
        }
    }
}
