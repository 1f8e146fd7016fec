/*
 * Holds reflection helpers and the storage of database connection settings. MigrateObjects copies
 * matching marked properties from one object to another. GetDefaultValueForType supplies the
 * fallback values UtilsErrors uses for grid cells. The DbConfig property reads and writes
 * DBConfig.ctx under Constants.PathAppHome, where the settings are kept as Base64 text of the XML
 * from DbConfig.XmlSerialize. The getter decodes the Base64 and deserializes; the setter does the
 * reverse.
 */
#region

using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using abstraction.tattva;

#endregion

namespace cyraVel.Common0708
{
    /// <summary>
    /// Provides general static utility methods.
    /// </summary>
    public static class UtilsGeneral
    {
        #region fields
        private static Type TypeString = typeof(string);
        private static Type TypeDateTime = typeof(DateTime);
        private static Type TypeLong = typeof(long);
        private static Type TypeDouble = typeof(double);
        private static Type TypeInteger = typeof(int);

        #endregion
        #region properties

        /// <summary>
        /// Copies by name, and only when the property carries DataAttribute in both O and N. N's
        /// property must be writable and accept O's value type, or SetValue throws. Properties
        /// present in only one type are skipped.
        /// </summary>
        public static void MigrateObjects<O, N>(O o, N n)
        {
            Type to = typeof(O);
            Type tn = typeof(N);
            Type tAtt = typeof(DataAttribute);


            // GetProperties with no flags lists only the public properties of O.
            foreach (PropertyInfo  pi in to.GetProperties())
            {
                DataAttribute dat = (DataAttribute)Attribute.GetCustomAttribute(pi, tAtt);
                if (dat != null)
                {
                    //dat types r same
                    PropertyInfo pin = tn.GetProperty(pi.Name);
                    if (pin != null)
                    {
                        
                        DataAttribute dan = (DataAttribute)Attribute.GetCustomAttribute(pin, tAtt);
                        if (dan != null)
                        {// seems both are same
                            pin.SetValue(n, pi.GetValue(o, null), null);


                        }

                    }
                }
                
            }
        }

        /// <summary>
        /// Every element must implement ICloneable or the cast throws. Clones are added in array
        /// order, after any items already in lList.
        /// </summary>
        public static void CopyArrayItemClonesToList(IList lList, Array pArray)
        {
            foreach (ICloneable ic in pArray)
            {
                lList.Add(ic.Clone());
            }
        }
        #endregion
        
        public static string AssemblyVersion
        {
            // The version of the process's entry assembly, not of this library.
            get { return Assembly.GetEntryAssembly().GetName().Version.ToString(); }
        }
        public static FileInfo DbConfigFile
        {
            get
            {
                  return (new FileInfo(Constants.PathAppHome+Path.DirectorySeparatorChar+"DBConfig.ctx"));   
            }
        }

        #region DbConfig
        public static abstraction.tattva.sql.DbConfig DbConfig
        {
            get
            {
                Stream stmFile = null;
                abstraction.tattva.sql.DbConfig lDbConfig = null;
                try
                {
                    FileInfo loFile = DbConfigFile;





                    // A missing file is not an error; the getter falls through to the fresh
                    // default below.
                    if (loFile.Exists)
                    {
                        stmFile = loFile.OpenRead();
                        StreamReader sr = new StreamReader(stmFile);
                        string lContent = sr.ReadToEnd();
                        sr.Close();
                        // The file holds Base64 text, which decodes to the serialized XML bytes.
                        byte[] lbts=Convert.FromBase64String(lContent);
                        MemoryStream mstm=new MemoryStream(lbts);
                        
                        
                        
                        
                        lDbConfig = abstraction.tattva.sql.DbConfig.XmlDeserialize(mstm);

                        mstm.Close();
                    }
                }
                catch (Exception exc)
                {
                    // Read or decode failures are shown to the user and then replaced by the
                    // default below.
                    UtilsErrors.DisplayErrorMessages(exc);
                }
                finally
                {
                    // Runs after both success and failure, so the getter never returns null. A new
                    // DbConfig with its Password set is returned whenever nothing was loaded.
                    if (lDbConfig==null)
                    {
                        lDbConfig = new abstraction.tattva.sql.DbConfig();
                        lDbConfig.Password = "PASSWORD_PLACEHOLDER";

                    }
                    if (stmFile != null)
                    {try
                        {stmFile.Close();}
                    catch { }
                    }
                }

                return lDbConfig;
            }
            set
            {
                // Assigning null writes nothing and leaves any existing file untouched.
                if (value != null)
                {
                    Stream stmFile = null;
                    try
                    {
                        
                        
                        
                        FileInfo loFile = DbConfigFile;
                        
                        
                        MemoryStream mstm = new MemoryStream();


                        // The XML goes to memory first and is rewound, so all of it can be read as
                        // bytes for Base64 encoding.
                        abstraction.tattva.sql.DbConfig.XmlSerialize(value, mstm);
                        mstm.Position = 0;
                        byte[] mbts = new byte[mstm.Length];
                        BinaryReader br = new BinaryReader(mstm);
                        mbts = br.ReadBytes(mbts.Length);
                        br.Close();
                        byte[] bts = mbts;


                        // FileMode.Create replaces any existing file. Failures in this setter are
                        // swallowed, so the caller gets no sign that a save failed.
                        stmFile = loFile.Open(FileMode.Create);
                        StreamWriter sw = new StreamWriter(stmFile);
                        sw.Write(Convert.ToBase64String(bts));
                         sw.Flush();
                    }
                    catch { }
                    finally
                    {
                        if (stmFile != null)
                        {
                            try
                            {

                                stmFile.Close();

                            }
                            catch { }
                        }

                    }

                }

            }
        }
        #endregion
        /// <summary>
        /// Returns a default value for a type of PFM.
        /// </summary>
        /// <param name="pExpectedType">The type in which value is to be returned.</param>
        /// <returns>Default value for this type.</returns>
        public static object GetDefaultValueForType(Type pExpectedType)
        {
            // Types not listed below, including nullable ones, give null. default(DateTime) equals
            // DateTime.MinValue, which UtilsDate treats as no date.
            object lValue = null;

            if (pExpectedType.Equals(TypeString))
            {
                lValue = string.Empty;
            }
            else if (pExpectedType.Equals(TypeDateTime))
            {
                lValue = default(DateTime);
            }
            else if (pExpectedType.Equals(TypeLong))
            {
                lValue = (long)0;
            }
            else if (pExpectedType.Equals(TypeInteger))
            {
                lValue = (int)0;
            }
            else if (pExpectedType.Equals(TypeDouble))
            {
                lValue = (double)0;
            }
            return lValue;
        }


    }
}
