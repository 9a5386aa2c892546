/*
 * Holds registrant details carried inside a License. Its ToString text is part of the signed
 * License payload, so the field order, labels and separators here must stay as they are for
 * existing signatures to verify.
 */
using System.Linq;
using System.Text;


namespace VeldaBex.Concert.License
{
    public class RegisterInfo
    {
        public string Name { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Zip { get; set; }
        public string Business { get; set; }


        /// <summary>
        /// Field order here differs from the declaration order. Null fields print as empty values,
        /// and no separator follows Business.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Name: ").Append(Name).Append("; ")
                .Append("Company: ").Append(Company).Append("; ")
                .Append("Address: ").Append(Address).Append("; ")
                .Append("Zip: ").Append(Zip).Append("; ")
                .Append("Email: ").Append(Email).Append("; ")
                .Append("Phone: ").Append(Phone).Append("; ")
                .Append("Business: ").Append(Business);
            return builder.ToString();
        }
    }
}
