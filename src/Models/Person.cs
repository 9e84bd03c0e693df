/*
 * A person with an embedded address and a lazily loaded company, the other end of Company.Persons.
 */
namespace Recruitment.Models
{
    public class Person
    {
        public int Id { get; set; }
        public string FName { get; set; }
        public string LName { get; set; }
        public AddressInfo AddressInfo { get; set; }
        public virtual Company Company { get; set; }
    }
}
