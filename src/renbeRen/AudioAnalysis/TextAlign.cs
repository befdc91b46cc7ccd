namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// 计算屏幕坐标值的函数指针类型
    /// </summary>
    /// <param name="val">要计算的对象值</param>
    /// <returns>计算后的值</returns>
    public delegate float CalcCoorHandler(float val);

    /// <summary>
    /// 文字显示对齐方式
    /// </summary>
    public enum TextAlign:int 
    {
        /// <summary>
        /// 中间
        /// </summary>
        Middle = 0,
        /// <summary>
        /// 左边
        /// </summary>
        Left = 1,
        /// <summary>
        /// 右边
        /// </summary>
        Right = 2
    }


   
}
