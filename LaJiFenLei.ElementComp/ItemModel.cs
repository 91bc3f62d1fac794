/*
 * Carries one item's playback and caption settings as a flat set of properties over private
 * fields, and each property stores and returns its value unchanged. The constructor is the only
 * code with behaviour: it stamps CreateTime and ModifyTime with the current time. PlayLen starts
 * at 180, while every other string starts null and every other number starts at 0. Nineteen
 * free-text spare slots sit beside typed settings for fonts, colours, position, speed, volume and
 * counts. The class is marked Serializable, so runtime serialisation copies the private fields
 * directly rather than going through the properties.
 */
using System;

namespace LaJiFenLei 

{
    /// <summary>
    /// DEVICEITEM:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ItemModel
    {
		#region private variable

		/// <summary>
		/// The spare slots take any string, null included, with no length or format check. What
		/// each slot means is decided by the code that reads and writes it.
		/// </summary>
		private string bak1;
		private string bak10;
		private string bak11;
		private string bak12;
		private string bak13;
		private string bak14;
		private string bak15;
		private string bak16;
		private string bak17;
		private string bak18;
		private string bak19;
		private string bak2;
		private string bak3;
		private string bak4;
		private string bak5;
		private string bak6;
		private string bak7;
		private string bak8;
		private string bak9;
		/// <summary>
		/// Colours are plain ints, and no packing order for their components is fixed here.
		/// Whatever writes a colour and whatever reads it must therefore agree on the same
		/// encoding.
		/// </summary>
		private int bgColor;
		/// <summary>
		/// This and the Italic, Underline, Pin and Mute fields are ints rather than bools, so
		/// values other than 0 and 1 are stored unchanged. What each value means is left to the
		/// callers.
		/// </summary>
		private int bold;
		private int channel;
		/// <summary>
		/// Not initialised here; the constructor assigns both time stamps.
		/// </summary>
		private DateTime createTime;
		private int device;
		private string elementId;
		private string fileType;
		private string fontBgPic;
		private int fontColor;
		private string fontName;
		private int fontSize;
		private int format;
		private int ieLeft;
		private int ieTop;
		private int italic;
		private string itemId;
		private string itemName;
		private DateTime modifyTime;
		private int moveDirect;
		private int mute;
		private int pin;
        /// <summary>
        /// The only field with an initialiser, so a new item has a play length of 180 until it is
        /// set. It is a decimal, unlike the int positions.
        /// </summary>
        private decimal playLen = 180;
		private string remark;
		private string resourceId;
		private int sequence;
		/// <summary>
		/// Backs the EndPosition property; no property carries this field's name, so EndPosition's
		/// storage is found here.
		/// </summary>
		private int sndPosition;
		private int speed;
		private int startPosition;
		private int times;
		private int underline;
		private int volume;

		#endregion

        #region Model
               /// <summary>
               /// DateTime.Now is read twice, so the two stamps can differ by a few ticks. Nothing
               /// keeps ModifyTime in step with later changes; callers must set it themselves.
               /// </summary>
               public ItemModel()
        {
            createTime = DateTime.Now;
            modifyTime = DateTime.Now;
        }

        /// <summary>
        /// 备用字段1
        /// </summary>
        public string Bak1
        {
            // Like every setter in this class, stores the given value with no check, and the
            // getter returns exactly what was stored.
            set{ bak1=value;}
            get{return bak1;}
        }
        /// <summary>
        /// 备用字段10
        /// </summary>
        public string Bak10
        {
            set{ bak10=value;}
            get{return bak10;}
        }
        /// <summary>
        /// 备用字段11
        /// </summary>
        public string Bak11
        {
            set{ bak11=value;}
            get{return bak11;}
        }
        /// <summary>
        /// 备用字段12
        /// </summary>
        public string Bak12
        {
            set{ bak12=value;}
            get{return bak12;}
        }
        /// <summary>
        /// 备用字段13
        /// </summary>
        public string Bak13
        {
            set{ bak13=value;}
            get{return bak13;}
        }
        /// <summary>
        /// 备用字段14
        /// </summary>
        public string Bak14
        {
            set{ bak14=value;}
            get{return bak14;}
        }
        /// <summary>
        /// 备用字段15
        /// </summary>
        public string Bak15
        {
            set{ bak15=value;}
            get{return bak15;}
        }
        /// <summary>
        /// 备用字段16
        /// </summary>
        public string Bak16
        {
            set{ bak16=value;}
            get{return bak16;}
        }
        /// <summary>
        /// 备用字段17
        /// </summary>
        public string Bak17
        {
            set{ bak17=value;}
            get{return bak17;}
        }
        /// <summary>
        /// 备用字段18
        /// </summary>
        public string Bak18
        {
            set{ bak18=value;}
            get{return bak18;}
        }
        /// <summary>
        /// 备用字段19
        /// </summary>
        public string Bak19
        {
            set{ bak19=value;}
            get{return bak19;}
        }
        /// <summary>
        /// 备用字段2
        /// </summary>
        public string Bak2
        {
            set{ bak2=value;}
            get{return bak2;}
        }
        /// <summary>
        /// 备用字段3
        /// </summary>
        public string Bak3
        {
            set{ bak3=value;}
            get{return bak3;}
        }
        /// <summary>
        /// 备用字段4
        /// </summary>
        public string Bak4
        {
            set{ bak4=value;}
            get{return bak4;}
        }
        /// <summary>
        /// 备用字段5
        /// </summary>
        public string Bak5
        {
            set{ bak5=value;}
            get{return bak5;}
        }
        /// <summary>
        /// 备用字段6
        /// </summary>
        public string Bak6
        {
            set{ bak6=value;}
            get{return bak6;}
        }
        /// <summary>
        /// 备用字段7
        /// </summary>
        public string Bak7
        {
            set{ bak7=value;}
            get{return bak7;}
        }
        /// <summary>
        /// 备用字段8
        /// </summary>
        public string Bak8
        {
            set{ bak8=value;}
            get{return bak8;}
        }
        /// <summary>
        /// 备用字段9
        /// </summary>
        public string Bak9
        {
            set{ bak9=value;}
            get{return bak9;}
        }
        /// <summary>
        /// 背景色
        /// </summary>
        public int BgColor
        {
            set{ bgColor=value;}
            get{return bgColor;}
        }
        /// <summary>
        /// 是否欲黑体
        /// </summary>
        public int Bold
        {
            set{ bold=value;}
            get{return bold;}
        }
        /// <summary>
        /// 计划项目所属通道
        /// </summary>
        public int Channel
        {
            // Channel, Device and Sequence are plain ints with no range check. An item whose field
            // was never set reports 0.
            set{ channel=value;}
            get{return channel;}
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            // Assigning here replaces the constructor's time stamp, so copying or loading code can
            // restore an earlier creation time.
            set{ createTime=value;}
            get{return createTime;}
        }
        /// <summary>
        /// 播出设备
        /// </summary>
        public int Device
        {
            set{ device=value;}
            get{return device;}
        }
        /// <summary>
        /// 冗余区
        /// </summary>
        public string ElementId
        {
            // Holds a string key with no format check. It is null until assigned, unlike the FTP
            // model's strings, which start empty.
            set{ elementId=value;}
            get{return elementId;}
        }
        /// <summary>
        /// 终止位置
        /// </summary>
        public int EndPosition
        {
            // EndPosition reads and writes sndPosition, while StartPosition uses startPosition. No
            // code here checks that the end lies after the start, so an end of 0 beside a start of
            // 500 is kept as it is.
            set{ sndPosition=value;}
            get{return sndPosition;}
        }
        /// <summary>
        /// 媒体类型
        /// </summary>
        public string  FileType
        {
            set{ fileType=value;}
            get{return fileType;}
        }
        /// <summary>
        /// 字幕贴片的图片地址
        /// </summary>
        public string FontBgPic
        {
            set{ fontBgPic=value;}
            get{return fontBgPic;}
        }
        /// <summary>
        /// 文字颜色
        /// </summary>
        public int FontColor
        {
            set{ fontColor=value;}
            get{return fontColor;}
        }
        /// <summary>
        /// 字体名称
        /// </summary>
        public string FontName
        {
            set{ fontName=value;}
            get{return fontName;}
        }
        /// <summary>
        /// 字体大小
        /// </summary>
        public int FontSize
        {
            set{ fontSize=value;}
            get{return fontSize;}
        }
        /// <summary>
        /// 切换效果
        /// </summary>
        public int Format
        {
            set{ format=value;}
            get{return format;}
        }
        /// <summary>
        /// 字幕窗体左上角位置x
        /// </summary>
        public int IeLeft
        {
            // The coordinates accept any int, negatives included; no unit or origin is enforced
            // here.
            set{ ieLeft=value;}
            get{return ieLeft;}
        }
        /// <summary>
        /// 字幕窗体左上角位置y
        /// </summary>
        public int IeTop
        {
            set{ ieTop=value;}
            get{return ieTop;}
        }
        /// <summary>
        /// 是否欲斜体
        /// </summary>
        public int Italic
        {
            set{ italic=value;}
            get{return italic;}
        }
        /// <summary>
        /// 项目输出ID号
        /// </summary>
        public string ItemId
        {
            set{ itemId=value;}
            get{return itemId;}
        }
        /// <summary>
        /// 项目输出名称
        /// </summary>
        public string ItemName
        {
            set{ itemName=value;}
            get{return itemName;}
        }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime ModifyTime
        {
            set{ modifyTime=value;}
            get{return modifyTime;}
        }
        /// <summary>
        /// 字幕移动方向
        /// </summary>
        public int MoveDirect
        {
            set{ moveDirect=value;}
            get{return moveDirect;}
        }
        /// <summary>
        /// 媒体转结束
        /// </summary>
        public int Mute
        {
            set{ mute=value;}
            get{return mute;}
        }
        /// <summary>
        /// 是否被钉住
        /// </summary>
        public int Pin
        {
            set{ pin=value;}
            get{return pin;}
        }
        /// <summary>
        /// 播出时间
        /// </summary>
        public decimal  PlayLen
        {
            // Any decimal is accepted, including zero or a negative value. The 180 default applies
            // only to an object that never passes through this setter.
            set{ playLen=value;}
            get{return playLen;}
        }
        /// <summary>
        /// 操作备注
        /// </summary>
        public string Remark
        {
            set{ remark=value;}
            get{return remark;}
        }
        /// <summary>
        /// 记录引用资源的ID
        /// </summary>
        public string ResourceId
        {
            // Stores the id string only; the referenced resource is not looked up or loaded here.
            set{ resourceId=value;}
            get{return resourceId;}
        }
        /// <summary>
        /// 当前项目在媒体区的顺序
        /// </summary>
        public int Sequence
        {
            set{ sequence=value;}
            get{return sequence;}
        }
        /// <summary>
        /// 上屏速度
        /// </summary>
        public int Speed
        {
            set{ speed=value;}
            get{return speed;}
        }
        /// <summary>
        /// 起始位置
        /// </summary>
        public int StartPosition
        {
            set{ startPosition=value;}
            get{return startPosition;}
        }
        /// <summary>
        /// 播出次数
        /// </summary>
        public int Times
        {
            // An int count with no lower bound, so 0 or a negative number is stored as given.
            set{ times=value;}
            get{return times;}
        }
        /// <summary>
        /// 是否欲下划线
        /// </summary>
        public int Underline
        {
            set{ underline=value;}
            get{return underline;}
        }
        /// <summary>
        /// 音量水平
        /// </summary>
        public int Volume
        {
            // Not clamped: a caller that sets 150 or -5 gets the same number back.
            set{ volume=value;}
            get{return volume;}
        }
		#endregion
	}
}
