// Stand-in for SirialNumbers, the serial-number (licence) library. frm001_Main only constructs
// it; it confirms no licence, so the program stays the demo (clsCommon.gVersion_Demo).
namespace SirialNumbers
{
    public class clsSirialNumbers
    {
    }
}
