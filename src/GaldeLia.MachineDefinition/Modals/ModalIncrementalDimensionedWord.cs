/*
 * Holds only an address and no value; the constructor sets the address, and the property lets
 * callers change it later.
 */
namespace GaldeLia.Modals
{
    public sealed class ModalIncrementalDimensionedWord
    {
        private string address;

        public ModalIncrementalDimensionedWord(string address)
        {
            Address = address;
        }

        public string Address
        {
            get { return address; }
            set { address = value; }
        }
    }
}
