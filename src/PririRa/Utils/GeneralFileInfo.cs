using System;
using System.IO;
using System.Xml;
using PririRa.Utils;
using PririRa.Exceptions;

namespace PririRa.Utils
{
    /// <summary>
    /// Represents file info of the qstg file.
    /// </summary>
	public class GeneralFileInfo
	{
        /// <summary>
        /// When the file was created.
        /// </summary>
        public DateTime CreatedDate;
        
        /// <summary>
        /// Note attached to the file.
        /// </summary>
        public string Note;
        
        /// <summary>
        /// Who created the file.
        /// </summary>
        public string CreatedBy;
        
	    /// <summary>
	    /// The file name.
	    /// </summary>
	    public string Name;
	    
	    /// <summary>
	    /// Namespace pyromark software version 
	    /// </summary>
	    public string NameSpaceVersion;

	    /// <summary>
        /// indicates if they are using a single or dual dna experiment
        /// </summary> 
        public string Type;

	    /// <summary>
	    /// indicates if what kind of experiment they are using
	    /// </summary>
	    public string AssayType;

		
	    /// <summary>
	    /// GeneralFileInfo constructor
	    /// </summary>
	    /// <param name="name"></param>
		public GeneralFileInfo( string name)
		{
		    Note = string.Empty;     
            Name = name;
		}
		
        /// <summary>
        /// General File information
        /// </summary>
        /// <param name="path">path to the file</param>
        /// <returns>General file information for the file</returns>
		public static GeneralFileInfo Info( string path )
		{
		    string fn = Path.GetFileNameWithoutExtension(path);
		    XmlTextReader r;
		    
            if ( !File.Exists( path ) ) 
            {
                r = null;
                return new GeneralFileInfo.GeneralFileException(fn); 
            }
            
            FileStream f;             
            try 
            {
                
                f = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 5000);
            }
            catch (UnauthorizedAccessException uae) 
            {
                return new GeneralFileInfo.GeneralFileException(fn);
            }
            
            long len = 0;
            try 
            {
                len = f.Length;                
            }
            catch (System.IO.IOException ioe)
            {
                f.Close();
                return new GeneralFileInfo.GeneralFileException(fn);
            }

            if (len == 0)
            {
                f.Close();
                return new GeneralFileInfo.GeneralFileException(fn);
            }

            try { r = new XmlTextReader(f); }
            catch (System.IO.IOException ioe1) {
                f.Close();
                return new GeneralFileInfo.GeneralFileException(fn);
            } 


            r.WhitespaceHandling = WhitespaceHandling.None;
            r.XmlResolver = null;
    
            GeneralFileInfo i = null;
            string ns_version = string.Empty;

            try
            {
                while (r.Read() && i == null)
                {
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            
                            switch (r.Name)
                            {
                                
                                case "PyrosequencerProtocol":
                                    r.MoveToFirstAttribute();
                                    do
                                    {
                                        if (r.Name == "PCSFileVersion")
                                            ns_version = r.Value;
                                    } while (r.MoveToNextAttribute());
                                    break;


                                case "WellSetup":
                                    if (r.Depth == 1)
                                    {
                                        
                                        i = new GeneralWellSetupInfo(fn);
                                        i.NameSpaceVersion = ns_version;
                                        while (r.MoveToNextAttribute())
                                        {
                                            if (r.Name == "CreationY4dTM")
                                                i.CreatedDate = r.ReadContentAsDateTime();
                                            
                                            if (r.Name == "UserName")
                                                i.CreatedBy = r.Value;
                                            
                                            if (r.Name == "DispensationOrder")
                                                ((GeneralWellSetupInfo)i).DispensationOrder = r.Value;
                                            
                                            if (r.Name == "type")
                                                ((GeneralWellSetupInfo)i).Type = r.Value;

                                            if (r.Name == "experimentType")
                                                ((GeneralWellSetupInfo)i).AssayType = r.Value;
                                        }
                                    }
                                    break;
                            }  
   
                            break;                      
                    }                    
                }			
			}
			catch(Exception e)
			{
			  return new GeneralFileInfo.GeneralFileException(fn);
			}
			finally
			{
			    r.Close();
			    f.Close();
			    r = null;
			}


            return i;

		}
		
		
        /// <summary>
        /// Class representing qstg file info.
        /// </summary>
		public class GeneralWellSetupInfo : GeneralFileInfo
		{
            /// <summary>
            /// The dispensation order.
            /// </summary>
			public string DispensationOrder;

            /// <summary>
            /// GeneralWellSetupInfo constructor
            /// </summary>
            /// <param name="name">name of the file</param>
			public GeneralWellSetupInfo( string name)
				: base( name )
			{
			}
	    }

        /// <summary>
        /// Class representing a file that has error.
        /// </summary>
        public class GeneralFileException : GeneralFileInfo
		{
            /// <summary>
            /// GeneralFileException constructor
            /// </summary>
            /// <param name="name">name of the file</param>
			public GeneralFileException( string name)
				: base( name )
			{
			}
	    }
	}
}
