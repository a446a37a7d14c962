namespace DdtView.Properties
{
    /// <summary>
    /// 强类型资源类，读取 Properties/Resources.resx（图片为空白占位图）。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("DdtView.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap 全部用户01
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("全部用户01", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap 未进入组01
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("未进入组01", resourceCulture))); }
        }
    }
}
