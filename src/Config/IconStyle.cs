/*
 * Choice of icon size, Small or Large; Small is the default, value 0.
 */
namespace TORRORIX.Base.Config
{
    public enum IconStyle
    {
        Small,
        Large,
    }

    
}
