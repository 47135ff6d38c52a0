/*
 * Mutable address and value pair for modal output; the constructor sets only the address, so Value
 * stays null until it is assigned.
 */
namespace GaldeLia.Modals
{
    public sealed class ModalAbsoluteDimensionedWord
    {
        private string address;
        private string value;

        public ModalAbsoluteDimensionedWord(string address)
        {
            Address = address;
        }

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public string Value
        {
            get { return value; }
            // The field shares its name with the setter's implicit parameter, so this. is what
            // selects the field.
            set { this.value = value; }
        }
    }
}
