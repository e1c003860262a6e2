/*
 * Shows an XmlWrapperFix value as a drop-down of descriptions taken from a long-to-string map, and
 * keeps the list selection and the data value in step in both directions. XmlData and
 * DescriptionMap are dependency properties. Each one's change callback stores the new value in a
 * field and rebuilds the list through SetListData, and the list stays empty until both are set.
 * Choosing an entry writes that entry's key back to the data. ValueControllsUpdated notifications
 * from the data move the selection on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DataModel.Xml;

namespace DataViewModel.Controls.Sliders
{
    /// <summary>
    /// Sliderクラス用の固定小数点型UserControl
    /// </summary>
    public partial class SliderControlFixCombo : SliderControlBase
    {
        #region Field

        /// <summary>XMLデータ</summary>
        protected DataModel.Xml.XmlWrapperFix m_xmlDataNew;

        /// <summary>列挙型表示用の説明マップ</summary>
        protected Dictionary<long, string> m_descriptionMap;
      
        #endregion

        #region Function

        /// <summary>
        /// 値を返します。
        /// </summary>
        protected override string Value
        {
            // Falls back to an empty string while no data is bound.
            get { return this.m_xmlDataNew?.ValueString ?? string.Empty; }
            set
            {
                // Assigning a value while no data is bound is silently dropped.
                if (this.m_xmlDataNew != null)
                    this.m_xmlDataNew.ValueString = value;    // コントロールへの入力値を反映する。
            }
        }
        #endregion

        #region Function
        /// <summary>
        /// 値の範囲を返します。
        /// </summary>
        protected override string Range
        {
            get { return this.m_xmlDataNew?.Range ?? string.Empty; }
        }
        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public SliderControlFixCombo()
        {
            InitializeComponent();
        }
        #endregion

        #region Override function

        /// <summary>
        /// 表示を消去する時に呼ばれます。
        /// </summary>
        public override void Clear()
        {
            // Going through the dependency property runs OnXmlDataPropertyChanged, so the old
            // data's handlers are unhooked and the list is emptied.
            this.XmlData = null;
        }

        /// <summary>
        /// 値を増やします。
        /// </summary>
        protected override void StepUp()
        {
            (this.m_xmlDataNew as XmlWrapperSingle)?.StepUp();
        }

        /// <summary>
        /// 値を減らします
        /// </summary>
        protected override void StepDown()
        {
            (this.m_xmlDataNew as XmlWrapperSingle)?.StepDown();
        }

        /// <summary>
        /// テキストを印刷します。
        /// </summary>
        protected override void PrintText()
        {
        }

        #endregion

        #region XMLデータ

        /// <summary>XMLデータプロパティ</summary>
        public static readonly DependencyProperty XmlDataProperty =
             DependencyProperty.Register("XmlData", typeof(DataModel.Xml.XmlWrapperFix), typeof(SliderControlFixCombo), new FrameworkPropertyMetadata(OnXmlDataPropertyChanged));

        /// <summary>XMLデータが変更されたときに呼びます（static）</summary>
        private static void OnXmlDataPropertyChanged(System.Windows.DependencyObject source, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            SliderControlFixCombo o = source as SliderControlFixCombo;
            // Both the old and the new value are passed so that Init can detach from the previous
            // data object before attaching to the new one.
            o.Init(e.OldValue as DataModel.Xml.XmlWrapperFix, e.NewValue as DataModel.Xml.XmlWrapperFix);
        }

        /// <summary>XMLデータ</summary>
        public DataModel.Xml.XmlWrapperFix XmlData
        {
            get { return (DataModel.Xml.XmlWrapperFix)GetValue(XmlDataProperty); }
            set { SetValue(XmlDataProperty, value); }
        }

        /// <summary>XMLデータが変更されたときに呼びます</summary>
        private void Init(DataModel.Xml.XmlWrapperFix xmlDataOld, DataModel.Xml.XmlWrapperFix xmlDataNew)
        {
            // The field is updated before SetListData runs, so the rebuilt list reflects the new
            // data.
            this.m_xmlDataNew = xmlDataNew;

            // Handlers are removed only from a previous non-null object, which matches attaching
            // them only to a non-null new one.
            if (xmlDataOld != null)
            {
                xmlDataOld.ValueControllsUpdated -= this.XmlData_ValueUpdated;
                this.ListEnum.SelectionChanged -= this.ListEnum_SelectionChanged;
            }

            // On this path SelectionChanged is detached while the list is rebuilt, so setting the
            // initial selection does not write back to the data.
            this.SetListData();

            if (xmlDataNew != null)
            {
                // The tooltip shows the Range text of the newly bound data.
                this.ListEnum.ToolTip = this.Range; // ツールチップの設定
                xmlDataNew.ValueControllsUpdated += this.XmlData_ValueUpdated;
                this.ListEnum.SelectionChanged += this.ListEnum_SelectionChanged;
            }
        }

        private void SetListData()
        {
            List<string> list = new List<string>();
            // Both the data and the map are required; if either is missing, the list is emptied
            // and nothing is selected.
            if (this.m_xmlDataNew == null || this.m_descriptionMap == null)
            {
                this.ListEnum.ItemsSource = list.ToArray();
                this.ListEnum.SelectedIndex = -1;
            }
            else
            {
                // Items appear in the dictionary's enumeration order. Two keys with the same
                // description produce two identical entries.
                foreach (var pair in this.m_descriptionMap)
                {
                    list.Add(pair.Value);
                }

                this.ListEnum.ItemsSource = list.ToArray();

                string value;
                // The current numeric value is looked up as a key. For example, with map {0:"Off",
                // 1:"On"} and Value 1, "On" is selected. A value with no entry assigns an empty
                // string, which matches no item unless some description is empty.
                this.ListEnum.SelectedItem = this.m_descriptionMap.TryGetValue(this.m_xmlDataNew.Value,out value) ? value : string.Empty;
            }
        }
        #endregion

        #region 列挙値の説明データ

        /// <summary>説明マッププロパティ</summary>
        public static readonly DependencyProperty DescriptionMapProperty =
             DependencyProperty.Register("DescriptionMap", typeof(Dictionary<long,string>), typeof(SliderControlFixCombo), new FrameworkPropertyMetadata(OnDescriptionMapPropertyChanged));

        /// <summary>列挙型表示用の説明マップが変更されたときに呼びます（static）</summary>
        private static void OnDescriptionMapPropertyChanged(System.Windows.DependencyObject source, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            SliderControlFixCombo o = source as SliderControlFixCombo;
            // This overload differs from the XmlData one only by parameter types. The old map is
            // not used.
            o.Init(e.OldValue as Dictionary<long, string>, e.NewValue as Dictionary<long, string>);
        }

        /// <summary>列挙型表示用の説明マップ</summary>
        public Dictionary<long, string> DescriptionMap
        {
            get { return (Dictionary<long, string>)GetValue(DescriptionMapProperty); }
            set { SetValue(DescriptionMapProperty, value); }
        }

        /// <summary>列挙型表示用の説明マップが変更されたときに呼びます</summary>
        private void Init(Dictionary<long, string> descriptionMapOld, Dictionary<long, string> descriptionMapNew)
        {
            // Unlike the XmlData path, no events are hooked here, and SelectionChanged stays
            // attached while the list is rebuilt.
            this.m_descriptionMap = descriptionMapNew;
            this.SetListData();
        }
        #endregion

        #region List enum

        /// <summary>
        /// 列挙型の値が変更された場合動作します
        /// </summary>
        private void ListEnum_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Null when nothing is selected, and in that case nothing is written back.
            string description = this.ListEnum.SelectedItem as string;
            if (this.m_xmlDataNew != null && this.m_descriptionMap != null && description != null)
            {
                // A reverse lookup by linear scan. The first key whose description matches wins,
                // so with {2:"A", 5:"A"}, choosing "A" writes 2.
                foreach (var pair in this.m_descriptionMap)
                {
                    if (pair.Value == description)
                    {
                        this.m_xmlDataNew.Value = pair.Key;
                        break;

                    }
                }
            }

        }
        #endregion

        #region コントロールの更新を受け取ったときの動作
        /// <summary>
        /// コントロールが更新されたとき、リストに反映させる
        /// </summary>
        private void XmlData_ValueUpdated(DataModel.Xml.XmlWrapper sender, string oldValue, string newValue)
        {
            if (this.m_xmlDataNew != null && this.m_descriptionMap != null)
            {
                // Invoke runs the update synchronously on the control's UI thread, because the
                // notification may be raised from another thread.
                this.Dispatcher.Invoke(() =>
                    {

                        string value;
                        // The same key lookup as in SetListData. Changing the selection here
                        // raises ListEnum_SelectionChanged, which writes back the key of the
                        // matched description.
                        this.ListEnum.SelectedItem = this.m_descriptionMap.TryGetValue(this.m_xmlDataNew.Value, out value) ? value : string.Empty;

                    });

            }
        }
        #endregion

        public override string ToString()
        {
            // Uses the bound data's text when data is bound, and the base text otherwise.
            return this.m_xmlDataNew?.ToString() ?? base.ToString();
        }

    }
}
