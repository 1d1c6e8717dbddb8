using System;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;

namespace QuasaRa.Addins.Common
{
  public sealed class ZipUnzipUtilityClass
	{
    private ZipUnzipUtilityClass(){}
	
    private static int BUFFERSIZE = 128*1024;
		/// <summary>
		/// This method will be used to unzip the zip file to temp folder.
		/// </summary>
		public static bool UnzipToTemp(string zipFileName)
		{
			FileStream FileStr = null;
			FileStream ZipFileStr = null;
			ZipInputStream ZipStr = null;
			ZipEntry ZipEntr = null;

			//Get Temp folder path
			string tempPath = System.IO.Path.GetTempPath();
			byte[] buffer = new byte[BUFFERSIZE];
			string extractFile;

			string entryFileName;

			try
			{
				//Open the Zip File
				if(!System.IO.File.Exists(zipFileName))
				{
					return false;
				}

				//Create a file stream for every thing
				FileStr = System.IO.File.OpenRead(zipFileName);

				//Open a file stream with the zip file
				ZipStr = new ZipInputStream(FileStr);

				//temp buffer for unzip
				int size;

				while ((ZipEntr = ZipStr.GetNextEntry()) != null)
				{
					//Get File name from zipped file
					entryFileName = System.IO.Path.GetFileName(ZipEntr.Name);
					if (entryFileName.Length == 0)
					{
						continue;
					}
					extractFile = tempPath + entryFileName;

					//Check if file exists
					if(System.IO.File.Exists(extractFile))
					{
						System.IO.File.SetAttributes(extractFile, FileAttributes.Normal);
						System.IO.File.Delete(extractFile);
					}

					//Create the temporary file on extract location
					ZipFileStr = System.IO.File.Create(extractFile);

					size=0;

					while (true)
					{
						size = ZipStr.Read(buffer,0,buffer.Length);
						if (size>0)
						{
							ZipFileStr.Write(buffer,0,size);
						}
						else
						{
							break;
						}
					}

					ZipFileStr.Close();
					//Close the currnet file
					ZipStr.CloseEntry();

				}

				ZipStr.Close();

				return true;

			}
			catch(IOException)
			{
				return false;
			}
			finally
			{
        if(FileStr!=null)
          FileStr.Close();
        if(ZipStr!=null)
				  ZipStr.Close();
			}
		}

		/// <summary>
		/// This method will be used to unzip the zip file to temp folder.
		/// </summary>
        public static bool UnzipSCDataFile(string zipFileName, string zippass)
		{
			FileStream FileStr = null;
			ZipInputStream ZipStr = null;

			//Get Temp folder path
			string tempPath = System.IO.Path.GetTempPath();
			byte[] buffer = new byte[BUFFERSIZE];

			try
			{
				//Open the Zip File
				if(!File.Exists(zipFileName))
				{
					return false;
				}

				//Create a file stream for every thing
				FileStr = File.OpenRead(zipFileName);
				
				//Open a file stream with the zip file
				ZipStr = new ZipInputStream(FileStr);

                ZipStr.Password = zippass;
                //temp buffer for unzip
				int size;
                    ZipEntry entry = ZipStr.GetNextEntry();
                    string fileName = Path.GetFileName(entry.Name);
                    string unzippedFilename = tempPath + fileName;

				//Check if file exists
				if(File.Exists(unzippedFilename))
				{
                            File.SetAttributes(unzippedFilename, FileAttributes.Normal);
                            File.Delete(unzippedFilename);
				}

                //Create the temporary file on extract location
                        FileStream fs = File.Create(unzippedFilename);

                        size=0;

                        while (true)
                        {
                            size = ZipStr.Read(buffer,0,buffer.Length);
                            if (size>0)
                            {
                                fs.Write(buffer,0,size);
                            }
                            else
                            {
                                break;
                            }
                        }

                        fs.Close();
					//Close the currnet file
					ZipStr.CloseEntry();

				ZipStr.Close();

				return true;
			}
			catch(Exception)
			{
				return false;
			}
			finally
			{
				if(FileStr!=null)
					FileStr.Close();
				if(ZipStr!=null)
					ZipStr.Close();
			}
		}
	}
}
