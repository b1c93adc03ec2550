/*
 * Entity holding only its integer key, UserID.
 */
using System.ComponentModel.DataAnnotations;

namespace Telvalia
{
    public class UserModel
    {
        [Key]
        public int UserID { get; set; }
    }
}
