using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Telvalia
{
    public class UnitModel
    {
        /// <summary>
        /// UnitID must be assigned by the caller, since the database does not generate it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int UnitID { get; set; }

        [Required(ErrorMessage = "Please Enter Unit Name")]
        [Display(Name = "Unit Name")]
        public string UnitName { get; set; }
    }
}
