namespace BelnoVio
{
    /// <summary>
    /// Настанени фирми: the stays of the chosen hotel made for a firm (not the placeholder firms
    /// 0 and 1), with their room and guests.
    /// </summary>
    public class formNastaneniFirms : formNastaneniClients
    {
        public formNastaneniFirms()
        {
            this.Text = "Настанени фирми";
            sql = "SELECT F.NAME,F.EIK,R.NOMER,N.OT_DATA,N.DO_DATA,(SELECT COUNT(*) FROM H_NASTANI_ROOMS G WHERE G.ID_NASTANI=N.ID) AS GUESTS "
                + "FROM H_NASTANI N JOIN H_FIRMS F ON F.ID=N.ID_FIRM JOIN H_ROOM R ON R.ID=N.ID_ROOM "
                + "WHERE N.IS_RESERVATION=0 AND N.ID_HOTEL=@p0 AND N.ID_FIRM>1 ORDER BY F.NAME,R.NOMER";
            captions = new string[] { "Фирма", "ЕИК", "Стая", "От", "До", "Гости" };
        }
    }
}
