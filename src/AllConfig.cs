/*
 * Holds the user settings as bindable properties that raise PropertyChanged when set, and stores
 * them as DataContract XML in Setting.dat under the user data folder. Save serializes a config to
 * a string and writes it over that file. Load deserializes a fresh AllConfig from the file and
 * copies each public property into the caller's existing instance through its setters, so anything
 * bound to that instance sees the loaded values. The copying is done by reflection, and the same
 * copy fills in defaults when the serializer creates an instance without running its constructor.
 * SerializeToXML returns an empty string, and DeserializeFromXML a default value, when the
 * serializer reports an error.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Media;
using System.Xml.Serialization;

namespace GarnoBex
{
    /// <summary>
    /// Only members marked DataMember are written, under their property names, so renaming one of
    /// those properties makes existing files lose that value on load, and the property keeps its
    /// default.
    /// </summary>
    [DataContract]
    public class AllConfig : INotifyPropertyChanged
    {
        /// <summary>
        /// -1 is the value before any language is chosen; BreezySignWnd casts UILang to
        /// PPI18N.Lang, and any value its switch does not list gets the English image.
        /// </summary>
        private int uiLang = -1;

        [DataMember]
        public int UILang
        {
            get { return uiLang; }
            set
            {
                // Unlike most setters here, this one notifies even when the value is unchanged.
                uiLang = value;
                Notify("UILang");
            }
        }

        /// <summary>
        /// With no initializer, the default is the all-zero Color, which has alpha 0 and so is
        /// fully transparent.
        /// </summary>
        Color _PenSingleColor;

        [DataMember]
        public Color PenSingleColor
        {
            get { return _PenSingleColor; }
            set
            {
                if (_PenSingleColor == value)
                {
                    return;
                }

                _PenSingleColor = value;
                Notify("PenSingleColor");
            }
        }

        /// <summary>
        /// The setter has no range check, so any int, including 0 or a negative value, is stored
        /// and notified.
        /// </summary>
        int _PenWidth = 3;
        [DataMember]
        public int PenWidth
        {
            get { return _PenWidth; }
            set
            {
                _PenWidth = value;
                Notify("PenWidth");
            }
        }

        bool _AutoFit_Excel = true;
        [DataMember]
        public bool AutoFit_Excel
        {
            get { return _AutoFit_Excel; }
            set
            {
                if (_AutoFit_Excel == value)
                {
                    return;
                }

                _AutoFit_Excel = value;
                Notify("AutoFit_Excel");
            }
        }

        bool _AutoFit_PowerPoint = true;
        [DataMember]
        public bool AutoFit_PowerPoint
        {
            get { return _AutoFit_PowerPoint; }
            set
            {
                if (_AutoFit_PowerPoint == value)
                {
                    return;
                }

                _AutoFit_PowerPoint = value;
                Notify("AutoFit_PowerPoint");
            }
        }

        bool _AutoFit_Word = true;
        [DataMember]
        public bool AutoFit_Word
        {
            get { return _AutoFit_Word; }
            set
            {
                if (_AutoFit_Word == value)
                {
                    return;
                }

                _AutoFit_Word = value;
                Notify("AutoFit_Word");
            }
        }

        DEVICE_TYPE_ID _Device_Type;
        [DataMember]
        public DEVICE_TYPE_ID Device_Type
        {
            get { return _Device_Type; }
            set
            {
                if (_Device_Type == value)
                {
                    return;
                }

                _Device_Type = value;
                Notify("Device_Type");
            }
        }

        bool _IsHasLCD;
        [DataMember]
        public bool IsHasLCD
        {
            get { return _IsHasLCD; }
            set
            {
                if (_IsHasLCD == value)
                {
                    return;
                }

                _IsHasLCD = value;
                Notify("IsHasLCD");
            }
        }

        bool _IsUseSign;
        [DataMember]
        public bool IsUseSign
        {
            get { return _IsUseSign; }
            set
            {
                if (_IsUseSign == value)
                {
                    return;
                }

                _IsUseSign = value;
                Notify("IsUseSign");
            }
        }

        /// <summary>
        /// 154 is only the value for a new instance; Load copies the file's own cfgVersion over it,
        /// so 154 remains only when the stored XML lacks this member.
        /// </summary>
        int _cfgVersion = 154;
        [DataMember]
        public int cfgVersion
        {
            get { return _cfgVersion; }
            set
            {
                if (_cfgVersion == value)
                    return;

                _cfgVersion = value;
                Notify("cfgVersion");
            }
        }

        bool _ShowPDFTip = true;
        [DataMember]
        public bool ShowPDFTip
        {
            get { return _ShowPDFTip; }
            set
            {
                if (_ShowPDFTip == value)
                    return;

                _ShowPDFTip = value;
                Notify("ShowPDFTip");
            }
        }

        bool _ShowTipWindow = true;
        /// <summary>
        /// 新手提示視窗
        /// </summary>
        [DataMember]
        public bool ShowTipWindow
        {
            get { return _ShowTipWindow; }
            set
            {
                if (_ShowTipWindow == value)
                    return;

                _ShowTipWindow = value;
                Notify("ShowTipWindow");
            }
        }

        bool _UseDateInfo = false;
        /// <summary>
        /// Puts the date and time under a sent signature.
        /// </summary>
        [DataMember]
        public bool UseDateInfo
        {
            get { return _UseDateInfo; }
            set
            {
                if (_UseDateInfo == value)
                    return;

                _UseDateInfo = value;
                Notify("UseDateInfo");
            }
        }

        /// <summary>
        /// Starts a loaded config from the declared defaults; the file's members then overwrite them.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            CopyProperties(new AllConfig(), this);
        }

        #region Property Changed      
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is attached, because the event is then null; each caller
        /// passes its own property name so that bindings to that property refresh.
        /// </summary>
        protected void Notify(string propName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
        #endregion

        //==============================================================================
        // Load & Save
        //==============================================================================
        public static bool IsFirstOpen()
        {
            // True only when Setting.dat does not exist; whether the file can be read or parsed is
            // not checked.
            if (File.Exists(PPPathManager.UserDataFolder + "\\Setting.dat"))
                return false;
            else
                return true;
        }

        /// <summary>
        /// FileMode.Create empties or creates the file before anything is written; if
        /// SerializeToXML fails it returns an empty string, and the file then holds only the line
        /// break that WriteLine adds.
        /// </summary>
        public static void Save(AllConfig config)
        {
            //DataContractSerializer
            using (StreamWriter sw = new StreamWriter(new FileStream(PPPathManager.UserDataFolder + "\\Setting.dat", FileMode.Create)))
            {
                string xmlString = SerializeToXML(config);
                sw.WriteLine(xmlString);

                sw.Flush();
                sw.Close();
            }
        }

        public static void Load(AllConfig target)
        {
            // The same path is used by IsFirstOpen and Save.
            string settingPath = PPPathManager.UserDataFolder + "\\Setting.dat";

            try
            {
                using (StreamReader sr = File.OpenText(settingPath))
                {
                    string xmlString = sr.ReadToEnd();
                    // DataContractSerializer runs no constructors or field initializers, so
                    // OnDeserializing first sets the defaults declared above; a member missing from
                    // the file keeps its default.
                    AllConfig storeConfig = DeserializeFromXML<AllConfig>(xmlString);

                    // Values are copied into the existing target rather than replacing it, so
                    // bindings to target stay attached and receive change notifications; if
                    // deserialization yields null, the copy's first GetValue throws and the
                    // general catch below handles it before any property is set.
                    CopyProperties(storeConfig, target);
                }
            }
            catch (FileNotFoundException)
            {
                return;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return;
            }            
        }

        //==============================================================================
        // Serialize
        //==============================================================================
        public static string SerializeToXML<T>(T obj)
        {
            // The serializer is built for the runtime type, so a derived instance is written as
            // that type; obj must not be null, because GetType runs outside the try.
            System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(obj.GetType());

            string tempString = "";
            using (MemoryStream ms = new MemoryStream())
            {
                // Each catch returns an empty string, so callers cannot tell which error occurred.
                try
                {
                    serializer.WriteObject(ms, obj);
                }
                catch (System.Runtime.Serialization.SerializationException)
                {
                    return "";
                }
                catch (System.Runtime.Serialization.InvalidDataContractException)
                {
                    return "";
                }
                catch (Exception)
                {
                    return "";
                }

                // WriteObject writes UTF-8 to a stream, so decoding the buffer as UTF-8 gives back
                // the XML text.
                tempString = System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
            return tempString;
        }

        //==============================================================================
        // Deserialize
        //==============================================================================
        public static T DeserializeFromXML<T>(string xmlString)
        {
            // An empty string gives default(T), which is null for a class such as AllConfig; a
            // null string throws here instead.
            if (xmlString.Length == 0)
            {
                return default(T);
            }

            // This instance only supplies the runtime type for the serializer and is replaced by
            // the result of ReadObject; T therefore needs a parameterless constructor.
            T obj = Activator.CreateInstance<T>();
            System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(obj.GetType());

            using (MemoryStream memStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xmlString)))
            {
                try
                {
                    obj = (T)serializer.ReadObject(memStream);
                }
                catch (System.Runtime.Serialization.SerializationException)
                {
                    return default(T);
                }
            }
            return obj;
        }


        //==============================================================================
        // 複製_共用
        //==============================================================================
        public class PropertyHandler
        {
            /// <summary>
            /// 自物件到目標物件的屬性複製
            /// </summary>
            /// <param name="fromFields"></param>
            /// <param name="toFields"></param>
            /// <param name="fromRecord"></param>
            /// <param name="toRecord"></param>
            public static void SetProperties(PropertyInfo[] fromFields, PropertyInfo[] toFields, object fromRecord, object toRecord)
            {
                PropertyInfo fromObjField = null;
                PropertyInfo toObjField = null;
                object objValue = null;

                try
                {
                    // If either array is null, nothing is copied.
                    if (fromFields == null) return;
                    if (toFields == null) return;

                    // Properties are matched by name with a nested scan, so n source and m target
                    // properties take up to n×m comparisons; the break stops at the first match,
                    // and a source property with no target of the same name is skipped.
                    for (int i = 0; i < fromFields.Length; i++)
                    {
                        fromObjField = (PropertyInfo)(fromFields[i]);

                        for (int t = 0; t < toFields.Length; t++)
                        {
                            toObjField = (PropertyInfo)(toFields[t]);

                            if (fromObjField.Name == toObjField.Name)
                            {
                                objValue = fromObjField.GetValue(fromRecord, null);
                                toObjField.SetValue(toRecord, objValue, null);
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // The exception is rethrown unchanged, so the properties copied before the
                    // failing one stay copied.
                    throw;
                }
            }

            /// <summary>
            /// 自物件到目標物件的屬性複製
            /// </summary>
            /// <param name="bOnlyCopyNonNullValue">只複製非Null的值，將目標物件為Null的屬性值設定為零</param>
            /// <param name="fromFields"></param>
            /// <param name="fromRecord"></param>
            /// <param name="toRecord"></param>
            public static void SetProperties(bool bOnlyCopyNonNullValue, PropertyInfo[] fromFields, object fromRecord, object toRecord)
            {
                PropertyInfo fromObjField = null;
                object objValue = null;

                try
                {
                    if (fromFields == null) return;

                    for (int i = 0; i < fromFields.Length; i++)
                    {
                        fromObjField = (PropertyInfo)(fromFields[i]);

                        // With false, every property is copied; the source PropertyInfo is also
                        // used to set toRecord, so toRecord must be of a type that declares these
                        // properties.
                        if (bOnlyCopyNonNullValue == false)
                        {
                            objValue = fromObjField.GetValue(fromRecord, null);
                            fromObjField.SetValue(toRecord, objValue, null);
                        }
                        else
                        {
                            objValue = fromObjField.GetValue(fromRecord, null);
                            Type _type = fromObjField.PropertyType;

                            // With true, only an int equal to 0 or an object-typed value that is
                            // null is skipped; every other type, including a null string, is
                            // copied. For example, a source PenWidth of 0 leaves the target's
                            // PenWidth at 3.
                            if (fromObjField.PropertyType == typeof(int))
                            {
                                if ((int)objValue == 0)
                                {
                                    continue;
                                }
                            }
                            if (fromObjField.PropertyType == typeof(object))
                            {
                                if (null == objValue)
                                {
                                    continue;
                                }
                            }
                            fromObjField.SetValue(toRecord, objValue, null);
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// The properties come from T, the compile-time type, not from source's runtime type; all
        /// of them are copied, including zeros and nulls, through the setters, so a setter with an
        /// equality check notifies only when its value changes.
        /// </summary>
        public static void CopyProperties<T>(T source, T destination)
        {
            System.Reflection.PropertyInfo[] fields = null;
            //非來源型別的屬性定義
            fields = typeof(T).GetProperties();

            AllConfig.PropertyHandler.SetProperties(false, fields, source, destination);
        }
    }
}
