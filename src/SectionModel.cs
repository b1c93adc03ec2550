/*
 * Holds a named section with free-form content for Entity Framework, and the data annotations
 * drive both the table mapping and the validation of form input.
 */
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Telvalia
{
    public class SectionModel
    {
        /// <summary>
        /// With generation turned off, each new section must be given its own SectionID before
        /// saving, and a duplicate ID fails when the change is saved.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int SectionID { get; set; }

        /// <summary>
        /// Required, so it cannot be empty.
        /// </summary>
        [Required(ErrorMessage = "Please Enter  Section Name")]
        [Display(Name = " Section Name")]
        public string SectionName { get; set; }

        [Display(Name = "Content")]
        public string Content { get; set; }
    }
}
