/*
 * Stores and loads the picture of a good for one attribute, keyed by the pair GoodID and
 * AttributeID. When the PathDirectoryImages setting names an existing directory, pictures are
 * files in it named GoodID_AttributeID with a png, jpg or jpeg extension. Otherwise they go
 * through the goodsimages table via GetImageBase and AddUpdateBase, and a read with no matching
 * file falls back to that table too. GetDefaultImage works apart from all of this: it maps a good
 * name onto a fixed catalogue of bundled picture files under the program folder. Errors are caught
 * inside the methods, logged through AppLogs and turned into null or false results instead of
 * being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// One instance describes one picture. ID is filled only by GetAll. GetImage and AddUpdate work
    /// from GoodID, AttributeID and ImageData, and the database path of AddUpdate also uses
    /// FileName.
    /// </summary>
    public class GoodImage
    {
        public int ID { get; set; }

        public int GoodID { get; set; }

        public int AttributeID { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Encoded image bytes to be saved. AddUpdate treats null as nothing to save, and the items
        /// built by GetAll never have it filled.
        /// </summary>
        public byte[] ImageData { get; set; }

        /// <summary>
        /// The list is created before the query runs, so images is non-null even when the method
        /// returns false. False also covers an empty table, so the result alone cannot tell an
        /// empty table from a failed query.
        /// </summary>
        public static bool GetAll(out List<GoodImage> images)
        {
            images = new List<GoodImage>();

            return GetAllBase(images);
        }

        /// <summary>
        /// Returns the bytes of the bundled picture whose catalogue entry matches goodName. It
        /// returns null when nothing matches, when the file is absent or when reading fails. No
        /// instance field is used.
        /// </summary>
        public byte[] GetDefaultImage(string goodName)
        {
            try
            {
                // goodName must be a prefix of Value or of Name, compared case-sensitively, and
                // the first entry in list order wins. For example, goodName "Лук" reaches
                // "ЛукЗелёный" before the other entries starting with it. A null goodName makes
                // StartsWith throw, and the catch turns that into null.
                var defaultImage = DefaultImages().FirstOrDefault(i => i.Value.StartsWith(goodName) || (i.Name != null && i.Name.StartsWith(goodName)));

                if (defaultImage == null)
                {
                    return null;
                }

                // Only Value forms the file name, with the fixed suffix " 3.png" appended. Name
                // therefore serves solely as a second spelling for matching.
                string filePath = $@"{Paths.Program}\Media\GoodsImages\Прямоугольник\{defaultImage.Value} 3.png";

                var fileInfo = new FileInfo(filePath);

                if (!fileInfo.Exists)
                {
                    return null;
                }

                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    byte[] image = new byte[fs.Length];

                    fs.Read(image, 0, image.Length);

                    return image;
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [GoodImage.GetDefaultImage]", ELogStatus.Information, false, true);

                return null;
            }
        }

        /// <summary>
        /// Builds a fresh catalogue on every call. Value must equal a bundled file's name without
        /// the " 3.png" suffix. Name, where set, is an extra match key and may differ from Value in
        /// case and spacing. Entry order decides which entry wins when goodName is a prefix of
        /// several.
        /// </summary>
        private List<ItemType> DefaultImages()
        {
            return new List<ItemType>() {   new ItemType(){Value = "Абрикосы", Name = "абрикос" },
                                            new ItemType(){Value = "Авокадо" },
                                            new ItemType(){Value = "Ананас"  },
                                            new ItemType(){Value = "Апельсин"  },
                                            new ItemType(){Value = "Арбуз"  },
                                            new ItemType(){Value = "Бананы", Name = "банан"  },
                                            new ItemType(){Value = "Вишня"  },
                                            new ItemType(){Value = "Груши"  },
                                            new ItemType(){Value = "Дыня"  },
                                            new ItemType(){Value = "Капуста"  },
                                            new ItemType(){Value = "КапустаЦветная", Name = "цветная капуста"  },
                                            new ItemType(){Value = "Картофель", Name = "картошка"  },
                                            new ItemType(){Value = "Киви"  },
                                            new ItemType(){Value = "Клубника"  },
                                            new ItemType(){Value = "Кокосы", Name = "кокос"  },
                                            new ItemType(){Value = "ЛукЗелёный", Name = "лук зелёный"  },
                                            new ItemType(){Value = "ЛукПорей", Name = "лук порей"  },
                                            new ItemType(){Value = "ЛукРепчатый", Name = "лук репчатый"  },
                                            new ItemType(){Value = "Мандарины", Name = "Мандарин"  },
                                            new ItemType(){Value = "Нектарин"  },
                                            new ItemType(){Value = "Огурцы"  },
                                            new ItemType(){Value = "ПерецБолгарский", Name = "перец болгарский"  },
                                            new ItemType(){Value = "ПерецЧили", Name = "перец чили" },
                                            new ItemType(){Value = "Персик"  },
                                            new ItemType(){Value = "Петрушка"  },
                                            new ItemType(){Value = "Помидоры", Name = "помидор"  },
                                            new ItemType(){Value = "ПомидорыЧерри", Name = "помидоры черри"  },
                                            new ItemType(){Value = "Свекла"  },
                                            new ItemType(){Value = "Слива"  },
                                            new ItemType(){Value = "Тыква"  },
                                            new ItemType(){Value = "Укроп"  },
                                            new ItemType(){Value = "Чеснок"  },
                                            new ItemType(){Value = "Яблоки"  },
                                            new ItemType(){Value = "ЯблокиЖёлтые", Name = "яблоки жёлтые"  },
                                            new ItemType(){Value = "ЯблокиЗелёные", Name = "яблоки зелёные"  } };
        }

        /// <summary>
        /// Returns the picture as a Bitmap, preferring a file in the configured directory. It falls
        /// back to the database when the setting is blank, the directory is missing or no file
        /// exists. Null means neither source had the picture or loading failed.
        /// </summary>
        public Bitmap GetImage()
        {
            try
            {
                string directoryImages = CurrentSettings_v2.ToSetting("PathDirectoryImages");

                if (string.IsNullOrWhiteSpace(directoryImages))
                {
                    GetImageBase(out Bitmap goodImage);

                    return goodImage;
                }

                // A configured but missing directory is treated the same as no setting.
                if (!new DirectoryInfo(directoryImages).Exists)
                {
                    GetImageBase(out Bitmap goodImage);

                    return goodImage;
                }

                string path = string.Empty;

                bool exists = false;

                // Extensions are tried in this order, so when both a png and a jpg exist for the
                // same key, the png is returned.
                foreach (string exs in new[] { "png", "jpg", "jpeg" })
                {
                    // The file key here is built from GoodID and AttributeID, the same key that
                    // AddUpdate uses when it writes files, so a saved picture is found again.
                    path = $@"{directoryImages}\{GoodID}_{AttributeID}.{exs}";

                    if (new FileInfo(path).Exists)
                    {
                        exists = true;

                        break;
                    }
                }

                // Here path still holds the last name tried, but it is not used because the
                // database is read instead.
                if (!exists)
                {
                    GetImageBase(out Bitmap goodImage);

                    return goodImage;
                }

                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    byte[] image = new byte[fs.Length];

                    fs.Read(image, 0, image.Length);

                    // Decoding from a MemoryStream copy instead of from fs lets the file stream
                    // close at the end of the using block without affecting the returned Bitmap.
                    return (Bitmap)Bitmap.FromStream(new MemoryStream(image));
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [GetImage]", ELogStatus.Information, false, true);

                return null;
            }
        }

        /// <summary>
        /// Saves ImageData for this GoodID/AttributeID pair either as a file or in the database,
        /// never both. Null ImageData counts as success with nothing written.
        /// </summary>
        public bool AddUpdate()
        {
            try
            {
                if (ImageData == null)
                {
                    return true;
                }

                string directoryImages = CurrentSettings_v2.ToSetting("PathDirectoryImages");

                if (string.IsNullOrWhiteSpace(directoryImages))
                {
                    // Without a usable directory the bytes are stored in the database as given,
                    // keeping their original format. The file branch below converts them instead.
                    return AddUpdateBase();
                }

                if (!new DirectoryInfo(directoryImages).Exists)
                {
                    return AddUpdateBase();
                }


                // Decoding first means bytes that are not a valid image throw here, and the method
                // returns false. Any valid format is re-encoded as PNG. An older .jpg or .jpeg
                // with the same key is left on disk, but GetImage checks png first, so the new
                // file is the one read back.
                var image = Image.FromStream(new MemoryStream(ImageData));

                image.Save($@"{directoryImages}\{GoodID}_{AttributeID}.png", System.Drawing.Imaging.ImageFormat.Png);

                return true;
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [AddUpdate]", ELogStatus.Information, false, true);

                return false;
            }
        }

        /// <summary>
        /// Reads only the metadata columns, not imagedata. Returns false for an empty table as well
        /// as for errors, and rows added before an error stay in the list.
        /// </summary>
        private static bool GetAllBase(List<GoodImage> images)
        {
            string sql =    @"SELECT id, goodid, attributeid, filename FROM goodsimages" + Environment.NewLine;

            try
            {
                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql))
                    {
                        var rdr = cmd.ExecuteReader();
                        {
                            // This first Read happens before the ordinals are resolved, so the
                            // do-while below must handle that row before reading the next one.
                            if (!rdr.Read()) return false;

                            var IDOrdinal = rdr.GetOrdinal("ID");
                            var GoodIDOrdinal = rdr.GetOrdinal("GoodID");
                            var AttributeIDOrdinal = rdr.GetOrdinal("AttributeID");
                            var FileNameOrdinal = rdr.GetOrdinal("FileName");
                            
                            do
                            {
                                var item = new GoodImage
                                {
                                    ID = rdr.GetInt32(IDOrdinal),
                                    GoodID = rdr.GetInt32(GoodIDOrdinal),
                                    AttributeID = rdr.GetInt32(AttributeIDOrdinal),
                                    FileName = rdr.GetString(FileNameOrdinal)
                                };

                                images.Add(item);
                            }
                            while (rdr.Read());

                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodImage.GetAllBase]", ELogStatus.Information, false, true);

                return false;
            }
        }
        
        /// <summary>
        /// Loads imagedata for the current GoodID/AttributeID pair and decodes it into a Bitmap.
        /// goodImage stays null when no row matches or anything fails.
        /// </summary>
        private void GetImageBase(out Bitmap goodImage)
        {
            // Assigned first so the out parameter is set on every path, including the catch.
            goodImage = null;

            try
            {
                string sql = string.Empty;

                // The two dialects differ in parameter prefix and identifier quoting. The
                // parameters are added by bare name in both cases.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = @"SELECT imagedata FROM goodsimages WHERE goodid = :GoodID AND attributeid = :AttributeID";                  
                }
                else
                {
                    sql =   @"SELECT [ImageData] FROM [GoodsImages] WHERE [GoodID]=@GoodID AND [AttributeID]=@AttributeID";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text, 120))
                    {
                        cmd.AddParameter("GoodID", GoodID);

                        cmd.AddParameter("AttributeID", AttributeID);

                        byte[] image = (byte[])cmd.ExecuteScalar();

                        // ExecuteScalar yields null when no row matches the pair, and the caller
                        // then receives a null Bitmap.
                        if (image == null)
                        {
                            return;
                        }

                        MemoryStream ms = new MemoryStream(image);
                        {
                            // The MemoryStream is not disposed here, because a Bitmap built from a
                            // stream needs that stream open for as long as the Bitmap is used.
                            goodImage = new Bitmap(ms);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "Method [GoodImage.GetImageBase]", ELogStatus.Information, false, true);
            }
        }

        /// <summary>
        /// Upserts the row for the GoodID/AttributeID pair. A SELECT decides between UPDATE and
        /// INSERT, and the result is true only when the chosen statement affects at least one row.
        /// </summary>
        private bool AddUpdateBase()
        {
            // A blank FileName is replaced with a new GUID plus ".jpg" before the try block. The
            // instance therefore keeps that name even if the database write fails, and a later
            // call reuses it.
            FileName = string.IsNullOrWhiteSpace(FileName) ? Guid.NewGuid().ToString() + ".jpg" : FileName;

            try
            {
                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = @"SELECT id FROM goodsimages WHERE goodid = :GoodID AND attributeid = :AttributeID";                   
                }
                else
                {
                    sql = @"SELECT ID FROM [GoodsImages] WHERE [GoodID]=@GoodID AND [AttributeID]=@AttributeID";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text, 120))
                    {
                        cmd.AddParameter("GoodID", GoodID, true);

                        cmd.AddParameter("AttributeID", AttributeID, true);

                        // Any returned id counts as an existing row. Only the absence of a row
                        // leads to the INSERT branch.
                        if (cmd.ExecuteScalar() != null)
                        {
                            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            {
                                sql = @"UPDATE goodsimages SET filename = :FileName, imagedata = :ImageData WHERE goodid = :GoodID AND attributeid = :AttributeID";                               
                            }
                            else
                            {
                                sql =   @"UPDATE [GoodsImages] SET [FileName]=@FileName, [ImageData]=@ImageData WHERE [GoodID]=@GoodID AND [AttributeID]=@AttributeID";
                            }

                            using (IDbCommand cmd1 = qp.CreateCommand(sql, CommandType.Text, 120))
                            {
                                cmd1.AddParameter("GoodID", GoodID, true);

                                cmd1.AddParameter("FileName", FileName, true);

                                cmd1.AddParameter("ImageData", ImageData, true);

                                cmd1.AddParameter("AttributeID", AttributeID, true);

                                return cmd1.ExecuteNonQuery() > 0;
                            }
                        }
                        else
                        {
                            if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                            {
                                sql = @"INSERT INTO goodsimages ( goodid, attributeid, filename, imagedata ) VALUES ( :GoodID, :AttributeID, :FileName, :ImageData )";                               
                            }
                            else
                            {
                                sql =   @"INSERT INTO [GoodsImages] ( [GoodID], [AttributeID], [FileName], [ImageData] ) VALUES ( @GoodID, @AttributeID, @FileName, @ImageData )";
                            }

                            using (IDbCommand cmd2 = qp.CreateCommand(sql, CommandType.Text, 120))
                            {
                                cmd2.AddParameter("GoodID", GoodID, true);

                                cmd2.AddParameter("FileName", FileName, true);

                                cmd2.AddParameter("ImageData", ImageData, true);

                                cmd2.AddParameter("AttributeID", AttributeID, true);

                                return cmd2.ExecuteNonQuery() > 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [GoodImage.AddUpdateBase]", ELogStatus.Information, false, true);

                return false;
            }
        }
    }
}
