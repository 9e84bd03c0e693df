/*
 * Has no key property, so EF code-first stores it as a complex type in its owner's row.
 */
namespace Recruitment.Models
{
    public class AddressInfo
    {
        public string Address { get; set; }
        public string Address1 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Postalcode { get; set; }
    }
}
