/*
 * Reads the component configuration from XML once per process and exposes it through one shared
 * instance. The private constructor runs Init. Init loads config/RendaDex.xml under the
 * application base directory and collects one relative file path per element under
 * /qihangconfiguration/ElementComp-file. It then loads each listed file and fills the shared
 * ElementCompModel from that file's /ElementComp root, calling one Load method per section. Each
 * Load method selects its fixed node, copies name, desc and enabled, then walks the child elements
 * by tag name to fill nested models and lists. A missing node or a malformed enabled value throws
 * during construction and surfaces from type initialization as a TypeInitializationException.
 */
using System.Collections.Generic;
using System.Xml;

namespace LaJiFenLei.ElementComp
{
    public sealed class ElementCompHelpler
    {
        /// <summary>
        /// The static field initializer creates this, and the runtime runs it once per application
        /// domain. Because the constructor is private, this is the only instance, and it is fully
        /// loaded before Instance can return it.
        /// </summary>
        private static readonly ElementCompHelpler instance = new ElementCompHelpler();
        /// <summary>
        /// The single model shared by all callers through ElementComp. Init assigns its properties
        /// in place for every listed file, so with several files the values from the last file
        /// remain. With no files, Name, Desc and every section stay null.
        /// </summary>
        private ElementCompModel elementComp = new ElementCompModel();
        /// <summary>
        /// Full relative paths built from the main config, in document order. Only Init adds to
        /// this list, and it reads the list in its second pass.
        /// </summary>
        private List<string> elementCompFileList = new List<string>();
        #region 私有构造函数
        /// <summary>
        /// Private so no other code can create a second loader; all file reading happens
        /// synchronously here through Init.
        /// </summary>
        private ElementCompHelpler()
        {
            Init();
        }
        #endregion

        #region 初始化
        /// <summary>
        /// Works in two passes: first it builds elementCompFileList from the main config, then it
        /// loads each listed file. The second pass depends on the first having filled the list, and
        /// both passes share the filePath and xmlDoc variables.
        /// </summary>
        private void Init()
        {
            #region 获取配置文件
            // BaseDirectory normally ends with a directory separator, so appending the relative
            // name on the next line gives a path inside the application folder. For example, a
            // base of C:\app\ gives C:\app\config/RendaDex.xml.
            string filePath = System.AppDomain.CurrentDomain.BaseDirectory;
            string xmlFileName = filePath + "config/RendaDex.xml";
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops XmlDocument from resolving external resources, such as DTDs or
            // entities referenced by the file, while it loads.
            xmlDoc.XmlResolver = null;
            // Load throws if the file is missing or is not well-formed XML. Nothing here catches
            // the exception, so it leaves the constructor.
            xmlDoc.Load(xmlFileName);
            // SelectSingleNode returns null when the ElementComp-file node is absent, and reading
            // ChildNodes from that null throws. The main config must therefore contain exactly
            // this path, including the qihangconfiguration root.
            XmlNodeList elementCompXmlNodeList = xmlDoc.SelectSingleNode(@"/qihangconfiguration/ElementComp-file").ChildNodes;
            foreach (XmlNode node in elementCompXmlNodeList)
            {
                XmlElement xmlElement = node as XmlElement;
                // Skips non-element children such as comments and text, so only elements
                // contribute a path.
                if (xmlElement == null) continue;
                // Joins path, "/" and name with no check, and a missing attribute counts as an
                // empty string. For example, path="/config/elements" with name="a.xml" gives
                // /config/elements/a.xml, while a missing name gives /config/elements/.
                elementCompFileList.Add(xmlElement.GetAttribute("path") + "/" + xmlElement.GetAttribute("name"));
            }
            #endregion

            #region 根据xml配置文件进行初始化
            foreach (string element in elementCompFileList)
            {
                // Strips trailing backslashes and slashes from the base directory, so the path
                // attribute must itself begin with a separator. For example, C:\app\ becomes
                // C:\app, and joined with /config/elements/a.xml it yields
                // C:\app/config/elements/a.xml. A path attribute without a leading separator would
                // be glued directly onto the folder name. Trimming again on later iterations
                // changes nothing.
                filePath = filePath.TrimEnd('\\', '/');
                xmlFileName = filePath + element;
                xmlDoc = new XmlDocument();
                // Each component file is loaded with a fresh document and the same null resolver
                // as the main config.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlFileName);
                // Each listed file must have an ElementComp root element; otherwise the cast gives
                // null and the GetAttribute call below throws.
                XmlElement xmlElement = xmlDoc.SelectSingleNode(@"/ElementComp") as XmlElement;
                // Name and Desc take the attribute text, or an empty string when the attribute is
                // absent.
                elementComp.Name = xmlElement.GetAttribute("name");
                elementComp.Desc = xmlElement.GetAttribute("desc");
                // The eight sections are loaded in this fixed order, and each loader requires its
                // node to exist, so every listed file must define all eight. Each call replaces
                // the previous file's section object entirely rather than merging into it.
                elementComp.Weather = LoadWeather(xmlDoc);
                elementComp.Air = LoadAir(xmlDoc);
                elementComp.Train = LoadTrain(xmlDoc);
                elementComp.Stock = LoadStock(xmlDoc);
                elementComp.StockKLine = LoadStockKLine(xmlDoc);
                elementComp.Fund = LoadFund(xmlDoc);
                elementComp.DateComp = LoadDateComp(xmlDoc);
                elementComp.ForexRmbRate = LoadForexRmbRate(xmlDoc);
            }
            #endregion
        }
        #endregion

        #region 读取AirModel
        /// <summary>
        /// Builds an AirModel from /ElementComp/Air. It reads the element's own attributes first,
        /// then makes one pass over its children: startCity, lastCity and theDate supply text,
        /// while timerPeriod and timerTime supply nested timer settings.
        /// </summary>
        private AirModel LoadAir(XmlDocument xmlDoc)
        {
            AirModel airModel = new AirModel();
            XmlNode xmlNode = xmlDoc.SelectSingleNode(@"/ElementComp/Air");
            XmlElement xmlElement = xmlNode as XmlElement;
            // If the Air element is absent, xmlElement is null and this call throws a
            // NullReferenceException.
            airModel.Name = xmlElement.GetAttribute("name");
            airModel.Desc = xmlElement.GetAttribute("desc");
            // Convert.ToBoolean accepts only true or false, ignoring case and surrounding white
            // space. An absent attribute gives an empty string, which throws a FormatException, so
            // every enabled attribute read this way is mandatory.
            airModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
            // Children are matched by exact, case-sensitive tag name, and unknown tags are
            // ignored. When a tag repeats, the later element overwrites the value from the earlier
            // one.
            XmlNodeList xmlNodeList = xmlNode.ChildNodes;
            foreach (XmlNode node in xmlNodeList)
            {
                xmlElement = node as XmlElement;
                if (xmlElement != null)
                {
                    if (xmlElement.Name.Equals("startCity"))
                    {
                        // InnerText includes the text of any nested elements and keeps surrounding
                        // white space, so the value is stored exactly as written.
                        airModel.StartCity = xmlElement.InnerText;
                    }
                    else if (xmlElement.Name.Equals("lastCity"))
                    {
                        airModel.LastCity = xmlElement.InnerText;
                    }
                    else if (xmlElement.Name.Equals("theDate"))
                    {
                        airModel.TheDate = xmlElement.InnerText;
                    }
                    else if (xmlElement.Name.Equals("timerPeriod"))
                    {
                        // Each timerPeriod element yields a fresh TimerPeriodModel. Its value,
                        // name, desc and default come straight from attributes and are empty when
                        // absent; enabled is parsed as a mandatory boolean like the section's own
                        // flag.
                        TimerPeriodModel timerPeriodModel = new TimerPeriodModel();
                        timerPeriodModel.Value = xmlElement.GetAttribute("value");
                        timerPeriodModel.Name = xmlElement.GetAttribute("name");
                        timerPeriodModel.Desc = xmlElement.GetAttribute("desc");
                        timerPeriodModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerPeriodModel.Default = xmlElement.GetAttribute("default");
                        airModel.TimerPeriod = timerPeriodModel;
                    }
                    else if (xmlElement.Name.Equals("timerTime"))
                    {
                        // Uses the same attribute mapping as timerPeriod, but builds a
                        // TimerTimeModel and assigns it to TimerTime.
                        TimerTimeModel timerTimeModel = new TimerTimeModel();
                        timerTimeModel.Value = xmlElement.GetAttribute("value");
                        timerTimeModel.Name = xmlElement.GetAttribute("name");
                        timerTimeModel.Desc = xmlElement.GetAttribute("desc");
                        timerTimeModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerTimeModel.Default = xmlElement.GetAttribute("default");
                        airModel.TimerTime = timerTimeModel;
                    }
                }
            }
            // Properties whose child element never appeared keep their defaults; for example,
            // TimerTime stays null when there is no timerTime child.
            return airModel;
        }
        #endregion

        #region 读取DateCompModel
        /// <summary>
        /// Reads /ElementComp/DateComp and recognises only timerPeriod and timerTime children, so
        /// other tags under DateComp have no effect.
        /// </summary>
        private DateCompModel LoadDateComp(XmlDocument xmlDoc)
        {
            DateCompModel dateCompModel = new DateCompModel();
            // A missing DateComp node makes the GetAttribute call below throw.
            XmlNode xmlNode = xmlDoc.SelectSingleNode(@"/ElementComp/DateComp");
            XmlElement xmlElement = xmlNode as XmlElement;
            dateCompModel.Name = xmlElement.GetAttribute("name");
            dateCompModel.Desc = xmlElement.GetAttribute("desc");
            dateCompModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
            XmlNodeList xmlNodeList = xmlNode.ChildNodes;
            foreach (XmlNode node in xmlNodeList)
            {
                xmlElement = node as XmlElement;
                if (xmlElement != null)
                {
                    if (xmlElement.Name.Equals("timerPeriod"))
                    {
                        TimerPeriodModel timerPeriodModel = new TimerPeriodModel();
                        timerPeriodModel.Value = xmlElement.GetAttribute("value");
                        timerPeriodModel.Name = xmlElement.GetAttribute("name");
                        timerPeriodModel.Desc = xmlElement.GetAttribute("desc");
                        timerPeriodModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerPeriodModel.Default = xmlElement.GetAttribute("default");
                        dateCompModel.TimerPeriod = timerPeriodModel;
                    }
                    else if (xmlElement.Name.Equals("timerTime"))
                    {
                        TimerTimeModel timerTimeModel = new TimerTimeModel();
                        timerTimeModel.Value = xmlElement.GetAttribute("value");
                        timerTimeModel.Name = xmlElement.GetAttribute("name");
                        timerTimeModel.Desc = xmlElement.GetAttribute("desc");
                        timerTimeModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerTimeModel.Default = xmlElement.GetAttribute("default");
                        dateCompModel.TimerTime = timerTimeModel;
                    }
                }
            }
            return dateCompModel;
        }
        #endregion

        #region 读取ForexRmbRateModel
        /// <summary>
        /// Reads /ElementComp/ForexRmbRate with the same shape as LoadDateComp: the section
        /// attributes plus optional timerPeriod and timerTime children.
        /// </summary>
        private ForexRmbRateModel LoadForexRmbRate(XmlDocument xmlDoc)
        {
            ForexRmbRateModel dataCompModel = new ForexRmbRateModel();
            XmlNode xmlNode = xmlDoc.SelectSingleNode(@"/ElementComp/ForexRmbRate");
            XmlElement xmlElement = xmlNode as XmlElement;
            dataCompModel.Name = xmlElement.GetAttribute("name");
            dataCompModel.Desc = xmlElement.GetAttribute("desc");
            dataCompModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
            XmlNodeList xmlNodeList = xmlNode.ChildNodes;
            foreach (XmlNode node in xmlNodeList)
            {
                xmlElement = node as XmlElement;
                if (xmlElement != null)
                {
                    if (xmlElement.Name.Equals("timerPeriod"))
                    {
                        TimerPeriodModel timerPeriodModel = new TimerPeriodModel();
                        timerPeriodModel.Value = xmlElement.GetAttribute("value");
                        timerPeriodModel.Name = xmlElement.GetAttribute("name");
                        timerPeriodModel.Desc = xmlElement.GetAttribute("desc");
                        timerPeriodModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerPeriodModel.Default = xmlElement.GetAttribute("default");
                        dataCompModel.TimerPeriod = timerPeriodModel;
                    }
                    else if (xmlElement.Name.Equals("timerTime"))
                    {
                        TimerTimeModel timerTimeModel = new TimerTimeModel();
                        timerTimeModel.Value = xmlElement.GetAttribute("value");
                        timerTimeModel.Name = xmlElement.GetAttribute("name");
                        timerTimeModel.Desc = xmlElement.GetAttribute("desc");
                        timerTimeModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerTimeModel.Default = xmlElement.GetAttribute("default");
                        dataCompModel.TimerTime = timerTimeModel;
                    }
                }
            }
            return dataCompModel;
        }
        #endregion

        #region 读取FundModel
        /// <summary>
        /// Reads /ElementComp/Fund into a FundModel, again taking the section attributes and
        /// recognising only the two timer children.
        /// </summary>
        private FundModel LoadFund(XmlDocument xmlDoc)
        {
            FundModel fundModel = new FundModel();
            XmlNode xmlNode = xmlDoc.SelectSingleNode(@"/ElementComp/Fund");
            XmlElement xmlElement = xmlNode as XmlElement;
            fundModel.Name = xmlElement.GetAttribute("name");
            fundModel.Desc = xmlElement.GetAttribute("desc");
            fundModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
            XmlNodeList xmlNodeList = xmlNode.ChildNodes;
            foreach (XmlNode node in xmlNodeList)
            {
                xmlElement = node as XmlElement;
                if (xmlElement != null)
                {
                    if (xmlElement.Name.Equals("timerPeriod"))
                    {
                        TimerPeriodModel timerPeriodModel = new TimerPeriodModel();
                        timerPeriodModel.Value = xmlElement.GetAttribute("value");
                        timerPeriodModel.Name = xmlElement.GetAttribute("name");
                        timerPeriodModel.Desc = xmlElement.GetAttribute("desc");
                        timerPeriodModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerPeriodModel.Default = xmlElement.GetAttribute("default");
                        fundModel.TimerPeriod = timerPeriodModel;
                    }
                    else if (xmlElement.Name.Equals("timerTime"))
                    {
                        TimerTimeModel timerTimeModel = new TimerTimeModel();
                        timerTimeModel.Value = xmlElement.GetAttribute("value");
                        timerTimeModel.Name = xmlElement.GetAttribute("name");
                        timerTimeModel.Desc = xmlElement.GetAttribute("desc");
                        timerTimeModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerTimeModel.Default = xmlElement.GetAttribute("default");
                        fundModel.TimerTime = timerTimeModel;
                    }
                }
            }
            return fundModel;
        }
        #endregion

        #region 读取StockModel
        /// <summary>
        /// Reads /ElementComp/Stock. It takes the stockCode text, sh and sz elements (each giving
        /// name, desc and a mandatory enabled flag), and the two timer settings.
        /// </summary>
        private StockModel LoadStock(XmlDocument xmlDoc)
        {
            StockModel stockModel = new StockModel();
            XmlNode stockNode = xmlDoc.SelectSingleNode(@"/ElementComp/Stock");
            XmlElement xmlElement = stockNode as XmlElement;
            stockModel.Name = xmlElement.GetAttribute("name");
            stockModel.Desc = xmlElement.GetAttribute("desc");
            stockModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
            XmlNodeList stockNodeList = stockNode.ChildNodes;
            foreach (XmlNode node in stockNodeList)
            {
                xmlElement = node as XmlElement;
                if (xmlElement != null)
                {
                    if (xmlElement.Name.Equals("stockCode"))
                    {
                        // The whole InnerText is stored as one untrimmed string.
                        stockModel.StockCode = xmlElement.InnerText;
                    }
                    else if (xmlElement.Name.Equals("sh"))
                    {
                        // Only name, desc and enabled are read from sh and sz; any other
                        // attributes or child content on them are ignored.
                        ShModel shModel = new ShModel();
                        shModel.Name = xmlElement.GetAttribute("name");
                        shModel.Desc = xmlElement.GetAttribute("desc");
                        shModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        stockModel.Sh = shModel;
                    }
                    else if (xmlElement.Name.Equals("sz"))
                    {
                        SzModel szModel = new SzModel();
                        szModel.Name = xmlElement.GetAttribute("name");
                        szModel.Desc = xmlElement.GetAttribute("desc");
                        szModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        stockModel.Sz = szModel;
                    }
                    else if (xmlElement.Name.Equals("timerPeriod"))
                    {
                        TimerPeriodModel timerPeriodModel = new TimerPeriodModel();
                        timerPeriodModel.Value = xmlElement.GetAttribute("value");
                        timerPeriodModel.Name = xmlElement.GetAttribute("name");
                        timerPeriodModel.Desc = xmlElement.GetAttribute("desc");
                        timerPeriodModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerPeriodModel.Default = xmlElement.GetAttribute("default");
                        stockModel.TimerPeriod = timerPeriodModel;
                    }
                    else if (xmlElement.Name.Equals("timerTime"))
                    {
                        TimerTimeModel timerTimeModel = new TimerTimeModel();
                        timerTimeModel.Value = xmlElement.GetAttribute("value");
                        timerTimeModel.Name = xmlElement.GetAttribute("name");
                        timerTimeModel.Desc = xmlElement.GetAttribute("desc");
                        timerTimeModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerTimeModel.Default = xmlElement.GetAttribute("default");
                        stockModel.TimerTime = timerTimeModel;
                    }
                }
            }
            return stockModel;
        }
        #endregion
        #region 读取StockKLineModel
        /// <summary>
        /// Reads /ElementComp/StockKLine: the same fields as Stock plus the DKLine, WKLine and
        /// MKLine flags. These three tags are capitalised while the others are lower-case, and
        /// matching is case-sensitive, so an element spelled dkLine would be skipped without error.
        /// </summary>
        private StockKLineModel LoadStockKLine(XmlDocument xmlDoc)
        {
            StockKLineModel stockKLineModel = new StockKLineModel();
            XmlNode stockKLineNode = xmlDoc.SelectSingleNode(@"/ElementComp/StockKLine");
            XmlElement xmlElement = stockKLineNode as XmlElement;
            stockKLineModel.Name = xmlElement.GetAttribute("name");
            stockKLineModel.Desc = xmlElement.GetAttribute("desc");
            stockKLineModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
            XmlNodeList stockKLineNodeList = stockKLineNode.ChildNodes;
            foreach (XmlNode node in stockKLineNodeList)
            {
                xmlElement = node as XmlElement;
                if (xmlElement != null)
                {
                    if (xmlElement.Name.Equals("stockCode"))
                    {
                        stockKLineModel.StockCode = xmlElement.InnerText;
                    }
                    else if (xmlElement.Name.Equals("DKLine"))
                    {
                        // Each K-line element yields its own model with name, desc and enabled,
                        // and enabled is mandatory here as well.
                        DKLineModel daykLineModel = new DKLineModel();
                        daykLineModel.Name = xmlElement.GetAttribute("name");
                        daykLineModel.Desc = xmlElement.GetAttribute("desc");
                        daykLineModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        stockKLineModel.DKLine = daykLineModel;
                    }
                    else if (xmlElement.Name.Equals("WKLine"))
                    {
                        WKLineModel weekkLineModel = new WKLineModel();
                        weekkLineModel.Name = xmlElement.GetAttribute("name");
                        weekkLineModel.Desc = xmlElement.GetAttribute("desc");
                        weekkLineModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        stockKLineModel.WKLine = weekkLineModel;
                    }
                    else if (xmlElement.Name.Equals("MKLine"))
                    {
                        MKLineModel monthkLineModel = new MKLineModel();
                        monthkLineModel.Name = xmlElement.GetAttribute("name");
                        monthkLineModel.Desc = xmlElement.GetAttribute("desc");
                        monthkLineModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        stockKLineModel.MKLine = monthkLineModel;
                    }
                    else if (xmlElement.Name.Equals("sh"))
                    {
                        ShModel shModel = new ShModel();
                        shModel.Name = xmlElement.GetAttribute("name");
                        shModel.Desc = xmlElement.GetAttribute("desc");
                        shModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        stockKLineModel.Sh = shModel;
                    }
                    else if (xmlElement.Name.Equals("sz"))
                    {
                        SzModel szModel = new SzModel();
                        szModel.Name = xmlElement.GetAttribute("name");
                        szModel.Desc = xmlElement.GetAttribute("desc");
                        szModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        stockKLineModel.Sz = szModel;
                    }
                    else if (xmlElement.Name.Equals("timerPeriod"))
                    {
                        TimerPeriodModel timerPeriodModel = new TimerPeriodModel();
                        timerPeriodModel.Value = xmlElement.GetAttribute("value");
                        timerPeriodModel.Name = xmlElement.GetAttribute("name");
                        timerPeriodModel.Desc = xmlElement.GetAttribute("desc");
                        timerPeriodModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerPeriodModel.Default = xmlElement.GetAttribute("default");
                        stockKLineModel.TimerPeriod = timerPeriodModel;
                    }
                    else if (xmlElement.Name.Equals("timerTime"))
                    {
                        TimerTimeModel timerTimeModel = new TimerTimeModel();
                        timerTimeModel.Value = xmlElement.GetAttribute("value");
                        timerTimeModel.Name = xmlElement.GetAttribute("name");
                        timerTimeModel.Desc = xmlElement.GetAttribute("desc");
                        timerTimeModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerTimeModel.Default = xmlElement.GetAttribute("default");
                        stockKLineModel.TimerTime = timerTimeModel;
                    }
                }
            }
            return stockKLineModel;
        }
        #endregion

        #region 读取TrainModel
        /// <summary>
        /// Reads /ElementComp/Train: a list of train codes, start and arrive station text, and the
        /// two timer settings.
        /// </summary>
        private TrainModel LoadTrain(XmlDocument xmlDoc)
        {
            TrainModel trainModel = new TrainModel();
            XmlNode xmlNode = xmlDoc.SelectSingleNode(@"/ElementComp/Train");
            XmlElement xmlElement = xmlNode as XmlElement;
            trainModel.Name = xmlElement.GetAttribute("name");
            trainModel.Desc = xmlElement.GetAttribute("desc");
            trainModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
            XmlNodeList xmlNodeList = xmlNode.ChildNodes;
            foreach (XmlNode node in xmlNodeList)
            {
                xmlElement = node as XmlElement;
                if (xmlElement != null)
                {
                    if (xmlElement.Name.Equals("trainCodeList"))
                    {
                        // Every child node of trainCodeList counts, whatever its tag name, because
                        // the loop walks nodes rather than matching elements.
                        foreach (XmlNode codeNode in xmlElement.ChildNodes)
                        {
                            // Children whose text is empty or white space only are skipped, and
                            // kept entries are added untrimmed, so " A1 " is stored with its
                            // spaces. A repeated trainCodeList element appends to the same list
                            // rather than replacing it.
                            if (!"".Equals(codeNode.InnerText.Trim()))
                            {
                                // Adds to the list the model already holds, so TrainModel must
                                // have created TrainCodeList before this runs.
                                trainModel.TrainCodeList.Add(codeNode.InnerText);
                            }
                        }
                    }
                    else if (xmlElement.Name.Equals("startStation"))
                    {
                        trainModel.StartStation = xmlElement.InnerText;
                    }
                    else if (xmlElement.Name.Equals("arriveStation"))
                    {
                        trainModel.ArriveStation = xmlElement.InnerText;
                    }
                    else if (xmlElement.Name.Equals("timerPeriod"))
                    {
                        TimerPeriodModel timerPeriodModel = new TimerPeriodModel();
                        timerPeriodModel.Value = xmlElement.GetAttribute("value");
                        timerPeriodModel.Name = xmlElement.GetAttribute("name");
                        timerPeriodModel.Desc = xmlElement.GetAttribute("desc");
                        timerPeriodModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerPeriodModel.Default = xmlElement.GetAttribute("default");
                        trainModel.TimerPeriod = timerPeriodModel;
                    }
                    else if (xmlElement.Name.Equals("timerTime"))
                    {
                        TimerTimeModel timerTimeModel = new TimerTimeModel();
                        timerTimeModel.Value = xmlElement.GetAttribute("value");
                        timerTimeModel.Name = xmlElement.GetAttribute("name");
                        timerTimeModel.Desc = xmlElement.GetAttribute("desc");
                        timerTimeModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerTimeModel.Default = xmlElement.GetAttribute("default");
                        trainModel.TimerTime = timerTimeModel;
                    }
                }
            }
            return trainModel;
        }
        #endregion
        #region 读取WeatherModel
        /// <summary>
        /// Reads /ElementComp/Weather: the city and province lists plus the two timer settings.
        /// </summary>
        private WeatherModel LoadWeather(XmlDocument xmlDoc)
        {
            WeatherModel weatherModel = new WeatherModel();
            XmlNode xmlNode = xmlDoc.SelectSingleNode(@"/ElementComp/Weather");
            XmlElement xmlElement = xmlNode as XmlElement;
            weatherModel.Name = xmlElement.GetAttribute("name");
            weatherModel.Desc = xmlElement.GetAttribute("desc");
            weatherModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
            XmlNodeList xmlNodeList = xmlNode.ChildNodes;
            foreach (XmlNode node in xmlNodeList)
            {
                xmlElement = node as XmlElement;
                if (xmlElement != null)
                {
                    // cityList and provinceList follow the same rule as trainCodeList: any child
                    // node with non-blank text is appended untrimmed, and repeated list elements
                    // accumulate.
                    if (xmlElement.Name.Equals("cityList"))
                    {
                        foreach (XmlNode cityNode in xmlElement.ChildNodes)
                        {
                            if (!"".Equals(cityNode.InnerText.Trim()))
                            {
                                // CityList and ProvinceList are appended to, not assigned, so
                                // WeatherModel must supply both lists before loading.
                                weatherModel.CityList.Add(cityNode.InnerText);
                            }
                        }
                    }
                    else if (xmlElement.Name.Equals("provinceList"))
                    {
                        foreach (XmlNode provinceNode in xmlElement.ChildNodes)
                        {
                            if (!"".Equals(provinceNode.InnerText.Trim()))
                            {
                                weatherModel.ProvinceList.Add(provinceNode.InnerText);
                            }
                        }
                    }
                    else if (xmlElement.Name.Equals("timerPeriod"))
                    {
                        TimerPeriodModel timerPeriodModel = new TimerPeriodModel();
                        timerPeriodModel.Value = xmlElement.GetAttribute("value");
                        timerPeriodModel.Name = xmlElement.GetAttribute("name");
                        timerPeriodModel.Desc = xmlElement.GetAttribute("desc");
                        timerPeriodModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerPeriodModel.Default = xmlElement.GetAttribute("default");
                        weatherModel.TimerPeriod = timerPeriodModel;
                    }
                    else if (xmlElement.Name.Equals("timerTime"))
                    {
                        TimerTimeModel timerTimeModel = new TimerTimeModel();
                        timerTimeModel.Value = xmlElement.GetAttribute("value");
                        timerTimeModel.Name = xmlElement.GetAttribute("name");
                        timerTimeModel.Desc = xmlElement.GetAttribute("desc");
                        timerTimeModel.Enabled = System.Convert.ToBoolean(xmlElement.GetAttribute("enabled"));
                        timerTimeModel.Default = xmlElement.GetAttribute("default");
                        weatherModel.TimerTime = timerTimeModel;
                    }
                }
            }
            return weatherModel;
        }
        #endregion

        /// <summary>
        /// 实体
        /// </summary>
        public ElementCompModel ElementComp
        {
            // Returns the shared model itself, not a copy, so changes made by one caller are
            // visible to all others.
            get { return elementComp; }
        }
        /// <summary>
        /// 工具类实例
        /// </summary>
        public static ElementCompHelpler Instance
        {
            get
            {
                // The instance and its data are complete by the time this returns, because
                // construction either ran Init to the end or threw.
                return instance;
            }
        }
    }
}
