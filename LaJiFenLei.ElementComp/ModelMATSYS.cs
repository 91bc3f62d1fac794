/*
 * Holds an int ID and five double slots, Value1 to Value5, each read and written through a
 * property that passes the value straight to its private field. The doubles start at 0.0 and the
 * ID at 0 until set, and no relation between the five values is enforced, so any combination,
 * including NaN or infinity, is stored as given.
 */
namespace LaJiFenLei
{
    public class ModelMATSYS
    {
        private double value1;
        private double value2;
        private double value3;
        private double value4;
        private double value5;
        private int ID;
        public double Value1
        {
            get
            {
                return this.value1;
            }
            set
            {
                this.value1 = value;
            }
        }
        public double Value2
        {
            get
            {
                return this.value2;
            }
            set
            {
                this.value2 = value;
            }
        }
        public double Value3
        {
            get
            {
                return this.value3;
            }
            set
            {
                this.value3 = value;
            }
        }
        public double Value4
        {
            get
            {
                return this.value4;
            }
            set
            {
                this.value4 = value;
            }
        }
        public double Value5
        {
            get
            {
                return this.value5;
            }
            set
            {
                this.value5 = value;
            }
        }
        public int ID1
        {
            get
            {
                return this.ID;
            }
            set
            {
                this.ID = value;
            }
        }
    };

}
