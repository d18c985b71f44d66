/*
 * Lets the user pick a text file and a saved field layout ("match"), then imports each line of the
 * file into the Plu table for the current scale. On load, the grid is filled from the Match table
 * and the last import path is restored from SetTable. Clicking a grid row stores its MatchName in
 * matchNames, which the delete and import handlers read. The import loads that layout's offsets
 * into the int and string fields and cuts each line at fixed positions. It then updates the
 * existing Plu row with the same ItemCode and scale, or inserts a new row whose remaining columns
 * come from the default fields below.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZallaDex
{
    public partial class FormImport : Form
    {
        /// <summary>
        /// Shared by every handler. Calls follow the order query text, then parameters, then
        /// execute. After a reader is used, the handlers call ConnectionClose themselves.
        /// </summary>
        SQLiteServices services = new SQLiteServices();

        /// <summary>
        /// Set only by the file chooser. The import reads txtFilePath.Text instead, so a path
        /// restored at load or typed by hand is the one that gets imported.
        /// </summary>
        string filePath = "";
        string Weight="";
        string Pieces = "";

        /// <summary>
        /// Holds the name from the last clicked row, not from the grid's selection, and stays empty
        /// until a row is clicked. Delete and import both act on this value.
        /// </summary>
        string matchNames="";
       

        /// <summary>
        /// Column defaults that the INSERT concatenates as quoted literals into every new Plu row.
        /// The import overwrites unitID for each line and sets validDate from the layout's
        /// SKTValue.
        /// </summary>
        string groupID = "0";
        string name2 = "";
       string name3 = "";
       
        string price = "";
        string unitID = "4";
        string label1ID = "1";
        string label2ID = "0";
        string validDate = "0";
        string packageDate = "0";
        string packagePrice = "0.0";

        string packageWeight = "0.0";
        string packageRange = "0";
       string packageDays = "0";
       string packageHours = "0";
       string txt1ID = "0";
        string txt2ID = "0";
       string  txt3ID = "0";
       string  txt4ID = "0";
        string txt5ID = "0";
        string txt6ID = "0";
       string txt7ID = "0";
        string txt8ID = "0";
        string discountID = "0";
        string discountRate = "0";
       string halfDiscount = "0";
       string quarterDiscount = "0";
       string freshnessDate="1899-12-30 00:00:00";
       string tareID = "0";
       string tareValue = "0";
       string iceID = "0";
        string iceValue = "0";
        string originID = "0";
       string traceabilityCode = "";
       string limitPrice = "0.0";
       string tax1 = "0";
       string tax2 = "0";
       string tax3 = "0";
       string tax4 = "0";
       string flag1 = "48";
        string flag2 = "127";
       string flag3 = "0";
        string producedDateRule = "0";
        string freshnessDateFrom = "0";
       string validDateFrom = "0";
        string packageDateFrom = "0";
       string speedCode = "0";
       string position1 = "0";
        string salesCategory = "0";
        string discountBeginTime = "1899-12-30 00:00:00";
       string discountEndTime = "1899-12-30 00:00:00";
        string discountPrice = "0.0";
        string discountFlag = "0";
        string message1 = "0";
        string unitPrintName = "0";

        /// <summary>
        /// Zero-based Substring start positions and character counts, loaded from the chosen Match
        /// row. When pluStart and pluLength are both 0, PLU numbers are generated instead of read
        /// from the line.
        /// </summary>
        int pluStart;
        int pluLength;
        int barcodeStart;
        int barcodeLength;
        int nameStart;
        int nameLength;
        int priceStart;
        int priceLength;
        int SKTStart;
        int SKTLength;
        int WPStart;
        int WPLength;
        string barcodeType1;
        string barcodeType2;
        /// <summary>
        /// An isHeader value of 1 drops the first file line. isComma picks how the price text gets
        /// its decimal point, and priceComma is either the insert position or the power of ten,
        /// depending on isComma.
        /// </summary>
        int isHeader;
        int priceComma;
        int isComma;
        public FormImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads MatchName from the focused row, which is the row just clicked.
        /// </summary>
        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControl1.MainView;         
                matchNames = gridView.GetRowCellValue(gridView.FocusedRowHandle, "MatchName").ToString();
        }

        private void btnChooseFile_Click(object sender, EventArgs e)
        {
            // The filter shows only .txt files. If the dialog is cancelled, the path, the text box
            // and SetTable all stay unchanged.
            OpenFileDialog importDialog = new OpenFileDialog();
            importDialog.Filter = "Text|*.txt";
            if (importDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo file = new FileInfo(importDialog.FileName);
                filePath = file.FullName.ToString();
                txtFilePath.Text = filePath;
                
                // Saves the chosen path to the SetTable row with SetID=1, which FormImport_Load
                // reads back on the next open.
                services.execQuery("UPDATE SetTable SET ImportPath=@ImportPath WHERE SetID=1");
                services.addParameter("@ImportPath", filePath.ToString());
                services.execute();
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The delete runs only after the user confirms. It removes every Match row whose name
            // equals matchNames, then refreshes the grid so it no longer lists that layout.
            DialogResult result = MessageBox.Show("Kaydı silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                services.execQuery("DELETE From Match WHERE MatchName=@MatchName");
                services.addParameter("@MatchName", matchNames);
                services.execute();
                MessageBox.Show("Eşleştirme başarıyla silindi.", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                getList();
            }
        }

      

        /// <summary>
        /// Clears the whole Match table after confirmation, then reloads the grid, which becomes
        /// empty.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Tüm kayıtları silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                services.execQuery("DELETE FROM Match");
                services.execute();
                MessageBox.Show("Eşleştirmeler başarıyla silindi.", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                getList();
            }
        }

        /// <summary>
        /// DataTable.Load reads the whole result into memory, so the reader and the connection can
        /// be closed right after binding the grid.
        /// </summary>
        public void getList()
        {
            DataTable dt = new DataTable(); var reader = services.returnQuery("SELECT MatchName FROM Match");
            dt.Load(reader);
            gridControl1.DataSource = dt;
            reader.Close();
            services.ConnectionClose();
        }

        private void FormImport_Load(object sender, EventArgs e)
        {
            // These grid options are set again at runtime. This overrides the designer's
            // RowFullFocus with CellFocus and keeps the grid read-only.
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            getList();
            // Restores the path saved by the file chooser from SetTable row SetID=1.
            txtFilePath.Text = services.returnValue("SELECT ImportPath FROM SetTable WHERE SetID=1", "ImportPath").ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            
            try
            {  
                    List<string> lst = new List<string>();
                    string plu = "";
                    // The check needs a non-empty path and at least one selected row. The layout
                    // actually used is still the one in matchNames.
                    if (txtFilePath.Text == string.Empty || gridView1.GetSelectedRows().Count() == 0)
                    {
                        MessageBox.Show("Dosya yolunu ve eşleştimeyi seçiniz!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                    

                    // If several Match rows share the name, the loop leaves the values of the last
                    // one read. If no row matches, the fields keep whatever values they already
                    // had.
                    services.execQuery("SELECT*FROM Match WHERE MatchName=@MatchName");
                    services.addParameter("@MatchName", matchNames);
                    var reader = services.returnQuery();


                    while (reader.Read())
                    {
                        pluStart = Convert.ToInt32(reader["PluStart"]);
                        pluLength = Convert.ToInt32(reader["PluLength"]);
                        barcodeStart = Convert.ToInt32(reader["BarcodeStart"]);
                        barcodeLength = Convert.ToInt32(reader["BarcodeLength"]);
                        nameStart = Convert.ToInt32(reader["NameStart"]);
                        nameLength = Convert.ToInt32(reader["NameLength"]);
                        priceStart = Convert.ToInt32(reader["PriceStart"]);
                        priceLength = Convert.ToInt32(reader["PriceLength"]);
                        SKTStart = Convert.ToInt32(reader["SKTStart"]);
                        SKTLength = Convert.ToInt32(reader["SKTLength"]);
                        WPStart = Convert.ToInt32(reader["WPStart"]);
                        WPLength = Convert.ToInt32(reader["WPLength"]);
                        isHeader = Convert.ToInt32(reader["IsHeader"]);
                        priceComma = Convert.ToInt32(reader["PriceComma"]);
                        isComma = Convert.ToInt32(reader["IsComma"]);
                        Weight = reader["Weight"].ToString();
                        Pieces = reader["Pieces"].ToString();
                        barcodeType1 = reader["BarcodeType"].ToString();
                        barcodeType2 = reader["BarcodeType2"].ToString();
                        validDate = reader["SKTValue"].ToString();
                    }
                    reader.Close();
                    services.ConnectionClose();


                    List<string> allLines = new List<string>();

                        // The file is decoded with the encoding that EncodingDetector returns for
                        // it, and every line, including blank ones, is kept in order.
                        using (StreamReader sr = new StreamReader(txtFilePath.Text, EncodingDetector.DetectOrGuessEncoding(txtFilePath.Text)))
                        {
                            while (!sr.EndOfStream)
                            {
                                allLines.Add(sr.ReadLine());
                            }
                        }
                        // On an empty file, removing the header throws. The outer catch then
                        // reports the whole import as failed.
                        if (isHeader == 1)
                            allLines.RemoveAt(0);
                        int i;
                        // The next generated PLU is the highest ID stored for this scale plus one,
                        // or 1 when the scale has no rows. For example, a highest ID of 57 starts
                        // numbering at 58.
                        if (string.IsNullOrEmpty(services.returnValue("SELECT ID FROM Plu WHERE ScaleID='" + FormMain.scaleID + "' ORDER BY ID DESC LIMIT 1", "ID")))
                            i = 1;
                        else
                        {
                            i = Convert.ToInt32(services.returnValue("SELECT ID FROM Plu WHERE ScaleID='" + FormMain.scaleID + "' ORDER BY ID DESC LIMIT 1", "ID"));
                            i++;
                        }
                        int failed = 0;
                        // Each line has its own try block, so one bad line is counted in failed
                        // and the loop moves on. Empty lines are skipped without being counted.
                        foreach (string asd in allLines)
                        {

                            try
                            {
                                if (!string.IsNullOrEmpty(asd))
                                {
                                    // Apostrophes become backticks, so a quote in the item code
                                    // cannot break the quoted literal in the existence query
                                    // below.
                                    string asd2 = asd.Replace("'", "`").ToString();

                                    // A generated number is used up even if the line later goes
                                    // down the update path. For example, three lines starting at
                                    // 58 get 58, 59 and 60.
                                    if (pluStart == 0 && pluLength == 0)
                                    {
                                        plu = i.ToString();
                                        i++;
                                    }
                                    else
                                    {
                                        plu = asd2.Substring(pluStart, pluLength).ToString();
                                    }

                                    // The department is the first two characters of the barcode
                                    // slice when that slice is longer than two characters, and "0"
                                    // otherwise. For example, "2712345" gives "27" and "12" gives
                                    // "0".
                                    string departmentID = asd2.Substring(barcodeStart, barcodeLength).Length <= 2 ? "0" : asd2.Substring(barcodeStart, barcodeLength).Substring(0, 2);

                                    // Each line starts again from barcode type "7" and unit "4".
                                    // This keeps a previous line's weight or piece choice from
                                    // carrying over when the line's code is in neither list.
                                    string asd3 = "7";
                                    unitID = "4";
                                    int z = 0;
                                    string sifir = string.Empty;
                                    // If the line is too short for the full price slice, Substring
                                    // throws. Each retry takes one fewer character and prepends
                                    // one more "0", so the text keeps priceLength characters. For
                                    // example, start 10, length 6 on a 14-character line fails
                                    // twice, then gives "00" plus 4 characters.
                                    while (true)
                                    {

                                        try
                                        {
                                            price = sifir + asd2.Substring(priceStart, priceLength - z);
                                            break;
                                        }
                                        catch (Exception)
                                        {
                                            // This throw is reached only when priceStart lies past
                                            // the end of the line. Every attempt then fails, and
                                            // once z equals priceLength the exception marks the
                                            // line as failed.
                                            if (z == priceLength) throw;
                                            z++;
                                            sifir = sifir + "0";
                                            sifir.Trim();
                                        }
                                    }

                                    if (isComma == 1)
                                    {
                                        price = price.Insert(priceComma, ".");
                                    }
                                    else if (isComma == 2)
                                    {
                                        double fiyat1 = Convert.ToDouble(price);
                                        fiyat1 = fiyat1 * Math.Pow(10D, priceComma * -1);
                                        price = fiyat1.ToString().Replace(',', '.');

                                    }
                                    else
                                    {
                                        price = price.Replace(',', '.');
                                    }

                                    // Weight holds comma-separated codes compared with the line's
                                    // WP slice. A match sets unit 4 and barcodeType1. For example,
                                    // Weight "1,2" with slice "2" selects weight.
                                    lst = Weight.ToString().Split(',').ToList();
                                    foreach (string difour in lst)
                                    {
                                        if (difour == asd2.Substring(WPStart, WPLength))
                                        {
                                            unitID = "4";
                                            asd3 = barcodeType1;
                                            break;
                                        }
                                    }

                                    // Pieces is checked after Weight, so a code listed in both
                                    // ends up as pieces, with unit 10 and barcodeType2.
                                    lst = Pieces.ToString().Split(',').ToList();
                                    foreach (string difour in lst)
                                    {
                                        if (difour == asd2.Substring(WPStart, WPLength))
                                        {
                                            unitID = "10";
                                            asd3 = barcodeType2;
                                            break;
                                        }
                                    }

                                    // A row counts as existing when ItemCode and ScaleID both
                                    // match. Its update changes only Name1 and Price and ignores
                                    // the line's PLU and other slices.
                                    if (services.IsTrue("SELECT*FROM Plu WHERE ItemCode='" + asd2.Substring(barcodeStart, barcodeLength) + "'" + " AND ScaleID='" + FormMain.scaleID + "'"))
                                    {
                                        string itemCode = asd2.Substring(barcodeStart, barcodeLength);
                                        string itemName = asd2.Substring(nameStart, nameLength);
                                        services.execQuery("UPDATE Plu SET ItemCode=@ItemCode,Name1=@Name1,Price=@Price WHERE ItemCode=@ItemCode AND ScaleID=@ScaleID");
                                        services.addParameter("@ScaleID", FormMain.scaleID);
                                        services.addParameter("@ItemCode", itemCode);
                                        services.addParameter("@Name1", itemName);
                                        services.addParameter("@Price", price);
                                        services.execute();
                                    }
                                    else
                                    {
                                        // A PLU of exactly "0" skips inserting without counting as
                                        // a failure. Text such as "00" is not equal to "0" and is
                                        // still inserted.
                                        if (plu != "0")
                                        {
                                            string itemCode = asd2.Substring(barcodeStart, barcodeLength);
                                            string itemName = asd2.Substring(nameStart, nameLength);
                                            // This FreshnessDate slice is stored as text exactly
                                            // as it appears in the line.
                                            string freshness = asd2.Substring(SKTStart, SKTLength);

                                            // Line-derived values go in as parameters, and the
                                            // remaining columns take the field defaults as
                                            // literals. BarcodeType1 gets the per-line choice in
                                            // asd3, while BarcodeType2 always gets the layout's
                                            // barcodeType2. ValidDate gets the layout's SKTValue.
                                            services.execQuery("INSERT INTO Plu(ScaleID,ID,ItemCode,DepartmentID,GroupID,Name1,Name2,Name3,Price,UnitID,BarcodeType1,BarcodeType2,Label1ID,Label2ID,ProducedDate,FreshnessDate,ValidDate,PackageType,PackageWeight,PackagePrice,PackageRange,PackageDays,PackageHours,Text1ID,Text2ID,Text3ID,Text4ID,Text5ID,Text6ID,Text7ID,Text8ID,DiscountID,DiscountRate,HalfDiscount,QuarterDiscount,TareID,TareValue,IceID,ICEValue,OriginID,TraceabilityCode,LimitPrice,Tax1,Tax2,Tax3,Tax4,Flag1,Flag2,Flag3,ProducedDateRule,FreshnessDateFrom,ValidDateFrom,PackageDateFrom,SpeedCode,Position1,SalesCategory,DiscountBeginTime,DiscountEndTime,DiscountPrice,DiscountFlag,Message1,UnitPrintName) VALUES " +
       "('" + FormMain.scaleID + "',@PLU,@ItemCode,@DepartmentID,'" + groupID + "',@PLUName,'" + name2 + "','" + name3 + "',@Price,'" + unitID + "','" + asd3.ToString() + "','" + barcodeType2 + "','" + label1ID + "','" + label2ID + "','1899-12-30 00:00:00',@FreshnessDate,'" + validDate + "','" + packageDate + "','" + packageWeight + "','" + packagePrice + "','" + packageRange + "','" + packageDays + "','" + packageHours + "','" + txt1ID + "','" + txt2ID + "','" + txt3ID + "','" + txt4ID + "','" + txt5ID + "','" + txt6ID + "','" + txt7ID + "','" + txt8ID + "','" + discountID + "','" + discountRate + "','" + halfDiscount + "','" + quarterDiscount + "','" + tareID + "','" + tareValue + "','" + iceID + "','" + iceValue + "','" + originID + "','" + traceabilityCode + "','" + limitPrice + "','" + tax1 + "','" + tax2 + "','" + tax3 + "','" + tax4 + "','" + flag1 + "','" + flag2 + "','" + flag3 + "','" + producedDateRule + "','" + freshnessDateFrom + "','" + validDateFrom + "','" + packageDateFrom + "','" + speedCode + "','" + position1 + "','" + salesCategory + "','" + discountBeginTime + "','" + discountEndTime + "','" + discountPrice + "','" + discountFlag + "','" + message1 + "','" + unitPrintName + "')");

                                            services.addParameter("@PLU", plu);
                                            services.addParameter("@ItemCode", itemCode);
                                            services.addParameter("@DepartmentID", departmentID);
                                            services.addParameter("@Price", price);
                                            services.addParameter("@FreshnessDate", freshness);
                                            services.addParameter("@PLUName", itemName);
                                            services.execute();
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                }
                            }
                            catch(Exception)
                            {
                                // Any slicing, conversion or database error on this line lands
                                // here. Earlier lines keep their writes, because each line is
                                // executed on its own.
                                failed++;
                                continue;
                            }
                        }
                    // The message shows the count of failed lines. Skipped empty lines and "0"
                    // PLUs are not included in that count.
                    if (failed == 0)
                        MessageBox.Show("Aktarım Başarılı!", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show(failed + " satır aktarılamadı, lütfen eşleştirmeyi ve dosyayı kontrol ediniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
            }
            catch (Exception ex)
            {
                // This catch handles errors outside the per-line loop, such as reading the layout
                // or the file, removing the header, or querying the next ID. It closes the
                // connection that may still be open and shows the exception message.
                services.ConnectionClose();
                MessageBox.Show("Aktarım yapılamadı, lütfen eşleştirme yaparken tüm zorunlu alanları doğru doldurduğunuzdan emin olun.\nHata Mesajı:"+ ex.Message.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
