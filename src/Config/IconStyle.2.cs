namespace TORRORIX.Base.Config
{
    /// <summary>
    /// Configurations defaults to Large.
    /// </summary>
    public enum IconStyle
    {
        Large, //大图标
        Small  //小图标
    }
}
