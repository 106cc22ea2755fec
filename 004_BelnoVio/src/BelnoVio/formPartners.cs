namespace BelnoVio
{
    /// <summary>
    /// Фирми и Партньори: the partners (IS_HOTEL_FIRM 2, with their partner type), deleted
    /// through Delete_Partnet.
    /// </summary>
    public class formPartners : formHotelFirms
    {
        public formPartners()
        {
            typeFirm = 2;
            this.Text = "Фирми и партньори";
        }
    }
}
