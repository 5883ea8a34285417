namespace BankovniIzvadak.Tools
{
    class CalcItem
    {
        public int I { get; set; }
        public int D { get; set; }
        public int A { get; set; }
        public int Sum { get; set; }
        public CalcItem()
        {
        }
        public int Product()
        {
            Sum = A * D;
            return Sum;
        }
        public CalcItem(int i, int d, int a)
        {
            I = i;
            D = d;
            A = a;
        }
    }
}
