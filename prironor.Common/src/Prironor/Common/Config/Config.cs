/*
 * Plain mutable settings records with no behavior or validation. ConfigInfo pairs a name, caption
 * and type string with one boolean flag. ConditonConfig holds counts of focus lost and gained,
 * each with a direction code, plus a price-drop direction code and a step size.
 */
using System;

namespace Prironor.Common.Config
{
    public  class ConfigInfo
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string caption;
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }
        private bool bvalue;
        public bool bValue
        {
            get { return bvalue; }
            set { bvalue = value; }
        }
        private string type;
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
    }
    public class ConditonConfig
    {
        /// <summary>
        /// Any int is stored as given, including negative values; nothing here bounds or clamps it.
        /// </summary>
        private int loseCount; //得到窗体失去焦点的次数
        public int LoseTouchCount
        {
            get { return loseCount; }
            set { loseCount = value; }
        }
        private int loseType; //0减少1增加
        public int LoseTouchType
        {
            get { return loseType; }
            set { loseType = value; }
        }
        private int getCount;  //得到窗体焦点的次数
        public int GetTouchCount
        {
            get { return getCount; }
            set { getCount = value; }
        }
        private int getType;  //0减少1增加
        public int GetTouchType
        {
            get { return getType; }
            set { getType = value; }
        }

        /// <summary>
        /// The 0/1 codes are convention only; other values are stored unchanged.
        /// </summary>
        private int dropType;  //0减少1增加
        public int DropPriceType
        {
            get { return dropType; }
            set { dropType = value; }
        }

        /// <summary>
        /// Double, so fractional steps are allowed; there is no sign or range check.
        /// </summary>
        private double dropStep;  //阶梯
        public double DropPriceStep
        {
            get { return dropStep; }
            set { dropStep = value; }
        }
    }
}
