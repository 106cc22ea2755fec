namespace BRAVOVIOShape
{
    public class bravovio_Shape : BRAVOVIOBaseDraw.bravovio_baseDraw
    {
        public string Field;
        public bool VisiblePaint = true;
    }
}
