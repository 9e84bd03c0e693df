/*
 * A company with contact fields, an embedded address and a lazily loaded list of its persons;
 * Program expects exactly one company with isHomeCompany set.
 */
using System.Collections.Generic;

namespace Recruitment.Models
{
    public class Company
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
        public bool isHomeCompany { get; set; }
        public AddressInfo AddressInfo { get; set; }
        public virtual List<Person> Persons { get; set; }
    }
}
