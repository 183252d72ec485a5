/*
 * Holds layout and scanning constants, such as the allowed DPI range of 72 to 2400, plus two
 * static settings shared across the program.
 */
namespace SyteVia.Models
{
    public class ConstantModel
    {
        public const double SIDEFILLING = 7;
        public const double MAINWINDOWLEFT = 100;
        public const double MAINWINDOWTOP = 100;

        public const double WINDOWWIDTH = 100;

        public const int FLEDAREAMAX = 20;


        public const int MINDPI = 72;
        public const int MAXDPI = 2400;


        /// <summary>
        /// Starts at 1 and is read and written only through DuplicateNameID.
        /// </summary>
        private static int duplicateNameID = 1;
        public static int DuplicateNameID
        {
            get { return ConstantModel.duplicateNameID; }
            set { ConstantModel.duplicateNameID = value; }
        }

        public static int Magnification  
        {
            get; set;
        }
        

    }
}
