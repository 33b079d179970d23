/*
 * Keeps a small XML file named DBINFO.xml in a project folder that records the product version and
 * where the project's database lives. The constructor fixes the file's full path. CreateInfoDBXML
 * writes an empty skeleton once, ReplaceValueInXML overwrites child values, and the getters read
 * them back through GetValueFromXML. Every read and write reloads the file from disk, so no values
 * are cached between calls.
 */
using EEVersioning;
using System;
using System.Linq;
using System.IO;
using System.Xml.Linq;

namespace DatabaseCommon
{
	public class DbInfo
	{
		public string ProjectPath { get; private set; }
		/// <summary>
		/// Holds only the bare file name until the constructor joins it to ProjectPath; after that
		/// every method uses it as the full path.
		/// </summary>
		public string _dbInfo = "DBINFO.xml";

		public DbInfo(string projectPath)
		{
			ProjectPath = projectPath;
            _dbInfo = Path.Combine(ProjectPath, _dbInfo);
		}

		public void CreateInfoDBXML()
		{
            string dbXMLFileName = _dbInfo;

            // Nothing is written when the file already exists, so values saved earlier are never
            // reset, and nothing is written when the project folder is missing.
            if (Directory.Exists(ProjectPath) && File.Exists(dbXMLFileName) == false)
			{
				var product = new XElement("EconomicEvaluation",
										new XElement("Product", 
														new XAttribute("Name", string.Empty),
														new XElement("Version", EEVersionInfo.EE_APP_EXTERNAL_VERSION),
                                                        new XElement("Build", string.Empty),
                                                        new XElement("ProjectName", string.Empty), 
                                                        new XElement("ScenarioName", string.Empty)));

				var dbInfo = new XElement("Database", 
											new XElement("Name", string.Empty),
											new XElement("Server", string.Empty),
											new XElement("PortNumber", string.Empty),
											new XElement("Version", string.Empty),
											new XElement("Location", string.Empty),
											new XElement("DataFileName", string.Empty),
											new XElement("LogFileName", string.Empty));

				// Database is added beside Product under the EconomicEvaluation root, which is the
				// layout the lookups below search by child name.
				product.Add(dbInfo);

				var newXML = new XDocument(
										new XDeclaration("1.0", string.Empty, string.Empty), product);
				newXML.Save(dbXMLFileName);
			}
		}

		/// <summary>
		/// Swaps one child of the named section for a new element holding value; the section and
		/// the child must already exist, as those in the skeleton do.
		/// </summary>
		public void ReplaceValueInXML(string element, string value, string rootName = "Database")
		{
			if (File.Exists(_dbInfo) == true)
			{
				var xmlLoaded = XElement.Load(_dbInfo);

				var queryRoot = from e in xmlLoaded.Elements()
							where e.Name == rootName
							select e;
				queryRoot.FirstOrDefault().Element(element).ReplaceWith(new XElement(element, value));
                xmlLoaded.Save(_dbInfo);
            }
        }

		/// <summary>
		/// parameters holds name/value pairs read two at a time: {"Name","A","Server","B"} sets
		/// Name to A and Server to B. The file is saved once after all pairs, and not at all when
		/// the array is empty.
		/// </summary>
		public void ReplaceValueInXML(string rootName, string[] parameters)
		{
			if (File.Exists(_dbInfo) == true)
			{
				var xmlLoaded = XElement.Load(_dbInfo);

				var queryRoot = from e in xmlLoaded.Elements()
							where e.Name == rootName
							select e;

				var root = queryRoot.FirstOrDefault();

				if (parameters.Length > 0)
				{
                    for (int index = 0; index < parameters.Length; index += 2)
                    {
                        var rootQuery = from e in xmlLoaded.Elements()
                                where e.Name == rootName
                                select e;

                        rootQuery.FirstOrDefault().Element(parameters[index]).ReplaceWith(new XElement(parameters[index], parameters[index + 1]));

                    }

                    xmlLoaded.Save(_dbInfo);
				}
			}
		}

        public string GetDataFileName()
        {
            return GetValueFromXML("DataFileName");
        }

        public string GetPortNumber()
        {
            return GetValueFromXML("PortNumber");
        }

        public string GetDataLogFileName()
        {
            return GetValueFromXML("LogFileName");
        }

        public string GetServerInfo()
        {
            return GetValueFromXML("Server");
        }

        public string GetVersion()
        {
            return GetValueFromXML("Version");
        }

        /// <summary>
        /// Returns an empty string when the file is missing, and null when the section or the child
        /// is absent, because casting a missing element to string yields null. GetVersion reads
        /// Database/Version, not the Product version that CreateInfoDBXML fills in.
        /// </summary>
        public string GetValueFromXML(string valueToGet, string rootName = "Database")
		{
			string result = string.Empty;

			if (File.Exists(_dbInfo) == true)
			{
				var xmlLoaded = XElement.Load(_dbInfo);

				var queryRoot = from e in xmlLoaded.Elements()
							where e.Name == rootName
							select e;

				result = (from e in queryRoot
						  select (string)e.Element(valueToGet)).FirstOrDefault();
			}

			return result;
		}

        internal string GetServerLocation()
        {
            return GetValueFromXML("Location");
        }

        internal string GetDatabaseName()
        {
            return GetValueFromXML("Name");
        }

    }
}
