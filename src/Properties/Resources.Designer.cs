namespace ImageStitcher.Properties
{
    /// <summary>
    /// 一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// 返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("ImageStitcher.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap _1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_1"))); }
        }

        internal static global::System.Drawing.Bitmap _2
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_2"))); }
        }

        internal static global::System.Drawing.Bitmap _3
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_3"))); }
        }

        internal static global::System.Drawing.Bitmap _4
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_4"))); }
        }

        internal static global::System.Drawing.Bitmap loading
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("loading"))); }
        }

        internal static global::System.Drawing.Bitmap 外框按钮_02
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("外框按钮_02"))); }
        }

        internal static global::System.Drawing.Bitmap 外框按钮_04
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("外框按钮_04"))); }
        }

        internal static global::System.Drawing.Bitmap 添加图片_03
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("添加图片_03"))); }
        }

        internal static global::System.Drawing.Bitmap 添加图片2
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("添加图片2"))); }
        }

        internal static global::System.Drawing.Bitmap 返回
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("返回"))); }
        }

        internal static global::System.Drawing.Bitmap 开始拼图
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("开始拼图"))); }
        }

        internal static global::System.Drawing.Bitmap 确认截图_03
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("确认截图_03"))); }
        }

        internal static global::System.Drawing.Bitmap 保存图片
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("保存图片"))); }
        }

        internal static global::System.Drawing.Bitmap 重新上传
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("重新上传"))); }
        }
    }
}
