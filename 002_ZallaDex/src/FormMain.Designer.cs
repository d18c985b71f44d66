namespace ZallaDex
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.AddScale = new DevExpress.XtraBars.BarButtonItem();
            this.ManageScale = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.AddPLU = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.AddProduct = new DevExpress.XtraBars.BarButtonItem();
            this.ListProduct = new DevExpress.XtraBars.BarButtonItem();
            this.ManageProduct = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddScale = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddProduct = new DevExpress.XtraBars.BarButtonItem();
            this.btnScaleManager = new DevExpress.XtraBars.BarButtonItem();
            this.btnPLUInfo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.btnBarcodeSet = new DevExpress.XtraBars.BarButtonItem();
            this.btnAds = new DevExpress.XtraBars.BarButtonItem();
            this.btnKeySettings = new DevExpress.XtraBars.BarButtonItem();
            this.btnManageProduct = new DevExpress.XtraBars.BarButtonItem();
            this.btnListProducts = new DevExpress.XtraBars.BarButtonItem();
            this.btnImportProducts = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportProducts = new DevExpress.XtraBars.BarButtonItem();
            this.btnLog = new DevExpress.XtraBars.BarButtonItem();
            this.btnPLURecords = new DevExpress.XtraBars.BarButtonItem();
            this.btnInfo = new DevExpress.XtraBars.BarButtonItem();
            this.btnSetScale = new DevExpress.XtraBars.BarButtonItem();
            this.btnSetUsers = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
            this.btnKeyLoad = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnPLULoadScale = new DevExpress.XtraBars.BarButtonItem();
            this.btnScaleGroup = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.lblWelcomeMessage = new DevExpress.XtraBars.BarHeaderItem();
            this.lblCompanyName = new DevExpress.XtraBars.BarHeaderItem();
            this.barHeaderItem3 = new DevExpress.XtraBars.BarHeaderItem();
            this.menuScaleGroup = new DevExpress.XtraBars.BarSubItem();
            this.menuScaleName = new DevExpress.XtraBars.BarSubItem();
            this.btnGroup = new DevExpress.XtraBars.BarButtonItem();
            this.barScaleGroup = new DevExpress.XtraBars.BarListItem();
            this.barScaleNames = new DevExpress.XtraBars.BarListItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.btnRemoveKeys = new DevExpress.XtraBars.BarButtonItem();
            this.btnPLULoad2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnPLUGroups = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.btnMatchPLU = new DevExpress.XtraBars.BarButtonItem();
            this.btnOtoSend = new DevExpress.XtraBars.BarButtonItem();
            this.btnAutoSend = new DevExpress.XtraBars.BarButtonItem();
            this.btnLabelDesign = new DevExpress.XtraBars.BarButtonItem();
            this.btnAutoKey = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnKeyAuto = new DevExpress.XtraBars.BarButtonItem();
            this.btnProgramInfo = new DevExpress.XtraBars.BarButtonItem();
            this.lblMessage = new DevExpress.XtraBars.BarStaticItem();
            this.btnGroupLoad = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupLoad = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupPLULoad = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage4 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage5 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnPLULoad = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.lblState = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.AddScale,
            this.ManageScale,
            this.barButtonItem3,
            this.AddPLU,
            this.barButtonItem4,
            this.barButtonItem5,
            this.AddProduct,
            this.ListProduct,
            this.ManageProduct,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
            this.barButtonItem11,
            this.barButtonItem12,
            this.btnAddScale,
            this.btnAddProduct,
            this.btnScaleManager,
            this.btnPLUInfo,
            this.barButtonItem6,
            this.btnBarcodeSet,
            this.btnAds,
            this.btnKeySettings,
            this.btnManageProduct,
            this.btnListProducts,
            this.btnImportProducts,
            this.btnExportProducts,
            this.btnLog,
            this.btnPLURecords,
            this.btnInfo,
            this.btnSetScale,
            this.btnSetUsers,
            this.barButtonItem24,
            this.btnKeyLoad,
            this.barButtonItem1,
            this.barButtonItem2,
            this.btnPLULoadScale,
            this.btnScaleGroup,
            this.barStaticItem1,
            this.lblWelcomeMessage,
            this.lblCompanyName,
            this.barHeaderItem3,
            this.menuScaleGroup,
            this.menuScaleName,
            this.btnGroup,
            this.barScaleGroup,
            this.barScaleNames,
            this.barStaticItem2,
            this.btnRemoveKeys,
            this.btnPLULoad2,
            this.btnPLUGroups,
            this.barButtonItem14,
            this.btnMatchPLU,
            this.btnOtoSend,
            this.btnAutoSend,
            this.btnLabelDesign,
            this.btnAutoKey,
            this.btnPrint,
            this.btnKeyAuto,
            this.btnProgramInfo,
            this.lblMessage,
            this.btnGroupLoad});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 67;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbonPage2,
            this.ribbonPage4,
            this.ribbonPage5});
            this.ribbon.Size = new System.Drawing.Size(1198, 158);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Click += new System.EventHandler(this.ribbon_Click);
            // 
            // AddScale
            // 
            this.AddScale.Caption = "Terazi Ekle";
            this.AddScale.Id = 1;
            this.AddScale.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("AddScale.ImageOptions.SvgImage")));
            this.AddScale.Name = "AddScale";
            this.AddScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddScale_ItemClick);
            // 
            // ManageScale
            // 
            this.ManageScale.Caption = "Terazi İşlemleri";
            this.ManageScale.Id = 2;
            this.ManageScale.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ManageScale.ImageOptions.SvgImage")));
            this.ManageScale.Name = "ManageScale";
            this.ManageScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ManageScale_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Barkod Ayarı";
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem3.ImageOptions.SvgImage")));
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // AddPLU
            // 
            this.AddPLU.Caption = "PLU Bilgileri";
            this.AddPLU.Id = 4;
            this.AddPLU.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("AddPLU.ImageOptions.SvgImage")));
            this.AddPLU.Name = "AddPLU";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Reklam Bilgileri";
            this.barButtonItem4.Id = 5;
            this.barButtonItem4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem4.ImageOptions.SvgImage")));
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Tuş Kısayolları";
            this.barButtonItem5.Id = 6;
            this.barButtonItem5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem5.ImageOptions.SvgImage")));
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // AddProduct
            // 
            this.AddProduct.Caption = "Ürün Ekle";
            this.AddProduct.Id = 7;
            this.AddProduct.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("AddProduct.ImageOptions.SvgImage")));
            this.AddProduct.Name = "AddProduct";
            // 
            // ListProduct
            // 
            this.ListProduct.Caption = "Ürün Listeleme";
            this.ListProduct.Id = 8;
            this.ListProduct.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ListProduct.ImageOptions.SvgImage")));
            this.ListProduct.Name = "ListProduct";
            // 
            // ManageProduct
            // 
            this.ManageProduct.Caption = "Ürün İşlemleri";
            this.ManageProduct.Id = 9;
            this.ManageProduct.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ManageProduct.ImageOptions.SvgImage")));
            this.ManageProduct.Name = "ManageProduct";
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Ürünleri İçe Aktar";
            this.barButtonItem8.Id = 10;
            this.barButtonItem8.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem8.ImageOptions.SvgImage")));
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Ürünleri Dışa Aktar";
            this.barButtonItem9.Id = 11;
            this.barButtonItem9.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem9.ImageOptions.SvgImage")));
            this.barButtonItem9.Name = "barButtonItem9";
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "Log Kayıtları";
            this.barButtonItem10.Id = 12;
            this.barButtonItem10.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem10.ImageOptions.SvgImage")));
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "PLU Kayıtları";
            this.barButtonItem11.Id = 13;
            this.barButtonItem11.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem11.ImageOptions.SvgImage")));
            this.barButtonItem11.Name = "barButtonItem11";
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "barButtonItem12";
            this.barButtonItem12.Id = 14;
            this.barButtonItem12.Name = "barButtonItem12";
            // 
            // btnAddScale
            // 
            this.btnAddScale.Caption = "Terazi Ekle";
            this.btnAddScale.Id = 15;
            this.btnAddScale.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddScale.ImageOptions.SvgImage")));
            this.btnAddScale.Name = "btnAddScale";
            this.btnAddScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddScale_ItemClick);
            // 
            // btnAddProduct
            // 
            this.btnAddProduct.Caption = "Ürün Ekleme";
            this.btnAddProduct.Id = 16;
            this.btnAddProduct.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddProduct.ImageOptions.SvgImage")));
            this.btnAddProduct.Name = "btnAddProduct";
            this.btnAddProduct.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddProduct_ItemClick);
            // 
            // btnScaleManager
            // 
            this.btnScaleManager.Caption = "Terazi İşlemleri";
            this.btnScaleManager.Id = 17;
            this.btnScaleManager.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnScaleManager.ImageOptions.SvgImage")));
            this.btnScaleManager.Name = "btnScaleManager";
            this.btnScaleManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnScaleManager_ItemClick);
            // 
            // btnPLUInfo
            // 
            this.btnPLUInfo.Caption = "PLU Bilgileri";
            this.btnPLUInfo.Id = 18;
            this.btnPLUInfo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPLUInfo.ImageOptions.SvgImage")));
            this.btnPLUInfo.Name = "btnPLUInfo";
            this.btnPLUInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPLUInfo_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "barButtonItem6";
            this.barButtonItem6.Id = 19;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // btnBarcodeSet
            // 
            this.btnBarcodeSet.Caption = "Barkod Ayarları";
            this.btnBarcodeSet.Id = 20;
            this.btnBarcodeSet.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBarcodeSet.ImageOptions.SvgImage")));
            this.btnBarcodeSet.Name = "btnBarcodeSet";
            // 
            // btnAds
            // 
            this.btnAds.Caption = "Reklam Bilgileri";
            this.btnAds.Id = 21;
            this.btnAds.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAds.ImageOptions.SvgImage")));
            this.btnAds.Name = "btnAds";
            this.btnAds.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAds_ItemClick);
            // 
            // btnKeySettings
            // 
            this.btnKeySettings.Caption = "Tuş Tanımlama";
            this.btnKeySettings.Id = 22;
            this.btnKeySettings.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnKeySettings.ImageOptions.SvgImage")));
            this.btnKeySettings.Name = "btnKeySettings";
            this.btnKeySettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeySettings_ItemClick);
            // 
            // btnManageProduct
            // 
            this.btnManageProduct.Caption = "Ürün İşlemleri";
            this.btnManageProduct.Id = 23;
            this.btnManageProduct.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnManageProduct.ImageOptions.SvgImage")));
            this.btnManageProduct.Name = "btnManageProduct";
            this.btnManageProduct.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnManageProduct_ItemClick);
            // 
            // btnListProducts
            // 
            this.btnListProducts.Caption = "Ürün Listeleme";
            this.btnListProducts.Id = 24;
            this.btnListProducts.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnListProducts.ImageOptions.SvgImage")));
            this.btnListProducts.Name = "btnListProducts";
            // 
            // btnImportProducts
            // 
            this.btnImportProducts.Caption = "Ürünleri İçe Aktar";
            this.btnImportProducts.Id = 25;
            this.btnImportProducts.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnImportProducts.ImageOptions.SvgImage")));
            this.btnImportProducts.Name = "btnImportProducts";
            this.btnImportProducts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImportProducts_ItemClick);
            // 
            // btnExportProducts
            // 
            this.btnExportProducts.Caption = "Ürünleri Dışa Aktar";
            this.btnExportProducts.Id = 26;
            this.btnExportProducts.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnExportProducts.ImageOptions.SvgImage")));
            this.btnExportProducts.Name = "btnExportProducts";
            this.btnExportProducts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportProducts_ItemClick);
            // 
            // btnLog
            // 
            this.btnLog.Caption = "Log Kayıtları";
            this.btnLog.Id = 27;
            this.btnLog.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLog.ImageOptions.SvgImage")));
            this.btnLog.Name = "btnLog";
            // 
            // btnPLURecords
            // 
            this.btnPLURecords.Caption = "PLU Kayıtları";
            this.btnPLURecords.Id = 28;
            this.btnPLURecords.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPLURecords.ImageOptions.SvgImage")));
            this.btnPLURecords.Name = "btnPLURecords";
            // 
            // btnInfo
            // 
            this.btnInfo.Caption = "Hakkımızda";
            this.btnInfo.Id = 29;
            this.btnInfo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnInfo.ImageOptions.SvgImage")));
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInfo_ItemClick);
            // 
            // btnSetScale
            // 
            this.btnSetScale.Caption = "Terazi Ayarları";
            this.btnSetScale.Id = 30;
            this.btnSetScale.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSetScale.ImageOptions.SvgImage")));
            this.btnSetScale.Name = "btnSetScale";
            // 
            // btnSetUsers
            // 
            this.btnSetUsers.Caption = "Kullanıcı Ayarları";
            this.btnSetUsers.Id = 31;
            this.btnSetUsers.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSetUsers.ImageOptions.SvgImage")));
            this.btnSetUsers.Name = "btnSetUsers";
            this.btnSetUsers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSetUsers_ItemClick);
            // 
            // barButtonItem24
            // 
            this.barButtonItem24.Caption = "Lokasyon Ayarları";
            this.barButtonItem24.Id = 32;
            this.barButtonItem24.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem24.ImageOptions.SvgImage")));
            this.barButtonItem24.Name = "barButtonItem24";
            // 
            // btnKeyLoad
            // 
            this.btnKeyLoad.Caption = "Tuş Bilgilerini Yükle";
            this.btnKeyLoad.Id = 34;
            this.btnKeyLoad.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnKeyLoad.ImageOptions.SvgImage")));
            this.btnKeyLoad.Name = "btnKeyLoad";
            this.btnKeyLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeyLoad_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 35;
            this.barButtonItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 36;
            this.barButtonItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem2.ImageOptions.SvgImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // btnPLULoadScale
            // 
            this.btnPLULoadScale.Caption = "PLU Bilgilerini Yükle";
            this.btnPLULoadScale.Enabled = false;
            this.btnPLULoadScale.Id = 37;
            this.btnPLULoadScale.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPLULoadScale.ImageOptions.SvgImage")));
            this.btnPLULoadScale.Name = "btnPLULoadScale";
            this.btnPLULoadScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPLULoadScale_ItemClick);
            // 
            // btnScaleGroup
            // 
            this.btnScaleGroup.Caption = "Terazi Grupları";
            this.btnScaleGroup.Id = 38;
            this.btnScaleGroup.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnScaleGroup.ImageOptions.SvgImage")));
            this.btnScaleGroup.Name = "btnScaleGroup";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Şirket Bilgileri";
            this.barStaticItem1.Id = 39;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // lblWelcomeMessage
            // 
            this.lblWelcomeMessage.Id = 41;
            this.lblWelcomeMessage.Name = "lblWelcomeMessage";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Caption = "Şirket Adı";
            this.lblCompanyName.Id = 42;
            this.lblCompanyName.Name = "lblCompanyName";
            // 
            // barHeaderItem3
            // 
            this.barHeaderItem3.Caption = "Seçili Terazi";
            this.barHeaderItem3.Id = 43;
            this.barHeaderItem3.Name = "barHeaderItem3";
            // 
            // menuScaleGroup
            // 
            this.menuScaleGroup.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.menuScaleGroup.Caption = "Terazi Grubu";
            this.menuScaleGroup.Id = 44;
            this.menuScaleGroup.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("menuScaleGroup.ImageOptions.SvgImage")));
            this.menuScaleGroup.Name = "menuScaleGroup";
            // 
            // menuScaleName
            // 
            this.menuScaleName.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.menuScaleName.Caption = "Terazi Adı";
            this.menuScaleName.Id = 45;
            this.menuScaleName.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("menuScaleName.ImageOptions.SvgImage")));
            this.menuScaleName.Name = "menuScaleName";
            // 
            // btnGroup
            // 
            this.btnGroup.Caption = "Terazi Grubu Ekle";
            this.btnGroup.Id = 46;
            this.btnGroup.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnGroup.ImageOptions.SvgImage")));
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGroup_ItemClick);
            // 
            // barScaleGroup
            // 
            this.barScaleGroup.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barScaleGroup.Caption = "Terazi Grubu";
            this.barScaleGroup.Id = 47;
            this.barScaleGroup.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barScaleGroup.ImageOptions.SvgImage")));
            this.barScaleGroup.Name = "barScaleGroup";
            this.barScaleGroup.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barScaleGroup_ListItemClick);
            // 
            // barScaleNames
            // 
            this.barScaleNames.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barScaleNames.Caption = "Terazi Adı";
            this.barScaleNames.Id = 48;
            this.barScaleNames.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barScaleNames.ImageOptions.SvgImage")));
            this.barScaleNames.Name = "barScaleNames";
            this.barScaleNames.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barScaleNames_ListItemClick);
            this.barScaleNames.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barScaleNames_ItemClick);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItem2.Caption = "Seçili Terazi:";
            this.barStaticItem2.Id = 49;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // btnRemoveKeys
            // 
            this.btnRemoveKeys.Caption = "Kısayol Atamalarını Sil";
            this.btnRemoveKeys.Id = 50;
            this.btnRemoveKeys.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRemoveKeys.ImageOptions.SvgImage")));
            this.btnRemoveKeys.Name = "btnRemoveKeys";
            this.btnRemoveKeys.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveKeys_ItemClick);
            // 
            // btnPLULoad2
            // 
            this.btnPLULoad2.Caption = "Seçili Teraziye PLU Yükle";
            this.btnPLULoad2.Id = 51;
            this.btnPLULoad2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPLULoad2.ImageOptions.SvgImage")));
            this.btnPLULoad2.Name = "btnPLULoad2";
            this.btnPLULoad2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPLULoad2_ItemClick);
            // 
            // btnPLUGroups
            // 
            this.btnPLUGroups.Caption = "Seçili Gruba PLU Yükle";
            this.btnPLUGroups.Id = 52;
            this.btnPLUGroups.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPLUGroups.ImageOptions.SvgImage")));
            this.btnPLUGroups.Name = "btnPLUGroups";
            this.btnPLUGroups.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPLUGroups_ItemClick);
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Id = 56;
            this.barButtonItem14.Name = "barButtonItem14";
            // 
            // btnMatchPLU
            // 
            this.btnMatchPLU.Caption = "PLU Eşleştir";
            this.btnMatchPLU.Id = 57;
            this.btnMatchPLU.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnMatchPLU.ImageOptions.SvgImage")));
            this.btnMatchPLU.Name = "btnMatchPLU";
            this.btnMatchPLU.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMatchPLU_ItemClick);
            // 
            // btnOtoSend
            // 
            this.btnOtoSend.Id = 58;
            this.btnOtoSend.Name = "btnOtoSend";
            // 
            // btnAutoSend
            // 
            this.btnAutoSend.Caption = "Otomatik Veri Gönderme";
            this.btnAutoSend.Id = 59;
            this.btnAutoSend.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAutoSend.ImageOptions.SvgImage")));
            this.btnAutoSend.Name = "btnAutoSend";
            this.btnAutoSend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoSend_ItemClick);
            // 
            // btnLabelDesign
            // 
            this.btnLabelDesign.Caption = "Etiket Tasarla";
            this.btnLabelDesign.Id = 60;
            this.btnLabelDesign.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLabelDesign.ImageOptions.SvgImage")));
            this.btnLabelDesign.Name = "btnLabelDesign";
            this.btnLabelDesign.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLabelDesign_ItemClick);
            // 
            // btnAutoKey
            // 
            this.btnAutoKey.Caption = "Otomatik Tuş Tanımlama";
            this.btnAutoKey.Id = 61;
            this.btnAutoKey.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAutoKey.ImageOptions.SvgImage")));
            this.btnAutoKey.Name = "btnAutoKey";
            this.btnAutoKey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoKey_ItemClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "Kısayol Yazdır";
            this.btnPrint.Id = 62;
            this.btnPrint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPrint.ImageOptions.SvgImage")));
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrint_ItemClick);
            // 
            // btnKeyAuto
            // 
            this.btnKeyAuto.Caption = "Otomatik PLU Tanımla";
            this.btnKeyAuto.Id = 63;
            this.btnKeyAuto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnKeyAuto.ImageOptions.SvgImage")));
            this.btnKeyAuto.Name = "btnKeyAuto";
            this.btnKeyAuto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnKeyAuto_ItemClick);
            // 
            // btnProgramInfo
            // 
            this.btnProgramInfo.Caption = "Program Bilgileri";
            this.btnProgramInfo.Id = 64;
            this.btnProgramInfo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnProgramInfo.ImageOptions.SvgImage")));
            this.btnProgramInfo.Name = "btnProgramInfo";
            this.btnProgramInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProgramInfo_ItemClick);
            // 
            // lblMessage
            // 
            this.lblMessage.Id = 65;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStaticItem3_ItemClick);
            // 
            // btnGroupLoad
            // 
            this.btnGroupLoad.Caption = "Tuş Bilgilerini Gruba Gönder";
            this.btnGroupLoad.Id = 66;
            this.btnGroupLoad.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnGroupLoad.ImageOptions.SvgImage")));
            this.btnGroupLoad.Name = "btnGroupLoad";
            this.btnGroupLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGroupLoad_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup8,
            this.groupLoad,
            this.ribbonPageGroup5});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Teraziler";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonPageGroup1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonPageGroup1.ImageOptions.SvgImage")));
            this.ribbonPageGroup1.ItemLinks.Add(this.btnAddScale);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnScaleManager);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnGroup);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Terazi İşlemleri";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.btnKeySettings);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnPLUInfo);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnAds);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Terazi Verileri";
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
            this.ribbonPageGroup8.ItemLinks.Add(this.btnPrint);
            this.ribbonPageGroup8.ItemLinks.Add(this.btnKeyAuto);
            this.ribbonPageGroup8.ItemLinks.Add(this.btnKeyLoad);
            this.ribbonPageGroup8.ItemLinks.Add(this.btnGroupLoad);
            this.ribbonPageGroup8.ItemLinks.Add(this.btnRemoveKeys);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.Text = "Klavye İşlemleri";
            this.ribbonPageGroup8.Visible = false;
            // 
            // groupLoad
            // 
            this.groupLoad.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
            this.groupLoad.ItemLinks.Add(this.btnPLULoad2);
            this.groupLoad.ItemLinks.Add(this.btnPLUGroups);
            this.groupLoad.Name = "groupLoad";
            this.groupLoad.Text = "Teraziye Yükle";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.btnLabelDesign);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "Etiket İşlemleri";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup4,
            this.groupPLULoad});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Ürünler";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.btnAddProduct);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnManageProduct);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnMatchPLU);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Ürün İşlemleri";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.btnImportProducts);
            this.ribbonPageGroup4.ItemLinks.Add(this.btnExportProducts);
            this.ribbonPageGroup4.ItemLinks.Add(this.btnAutoSend);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "İçe/Dışa Aktarma";
            // 
            // groupPLULoad
            // 
            this.groupPLULoad.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
            this.groupPLULoad.ItemLinks.Add(this.btnPLULoadScale);
            this.groupPLULoad.Name = "groupPLULoad";
            this.groupPLULoad.Text = "Teraziye Yükle";
            // 
            // ribbonPage4
            // 
            this.ribbonPage4.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup6});
            this.ribbonPage4.Name = "ribbonPage4";
            this.ribbonPage4.Text = "Ayarlar";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.btnSetUsers);
            this.ribbonPageGroup6.ItemLinks.Add(this.barButtonItem14);
            this.ribbonPageGroup6.ItemLinks.Add(this.btnOtoSend);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "Genel";
            // 
            // ribbonPage5
            // 
            this.ribbonPage5.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup7});
            this.ribbonPage5.Name = "ribbonPage5";
            this.ribbonPage5.Text = "Hakkında";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.btnInfo);
            this.ribbonPageGroup7.ItemLinks.Add(this.btnProgramInfo);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.Text = "Hakkında";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.lblWelcomeMessage);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItem2);
            this.ribbonStatusBar.ItemLinks.Add(this.barScaleGroup);
            this.ribbonStatusBar.ItemLinks.Add(this.barScaleNames);
            this.ribbonStatusBar.ItemLinks.Add(this.lblMessage);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 639);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1198, 24);
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
            this.ribbonPageGroup9.ItemLinks.Add(this.btnKeyLoad);
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            this.ribbonPageGroup9.Text = "Teraziye Yükle";
            this.ribbonPageGroup9.Visible = false;
            // 
            // btnPLULoad
            // 
            this.btnPLULoad.Caption = "PLU Bilgilerini Yükle";
            this.btnPLULoad.Enabled = false;
            this.btnPLULoad.Id = 33;
            this.btnPLULoad.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPLULoad.ImageOptions.SvgImage")));
            this.btnPLULoad.Name = "btnPLULoad";
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = "PLU Bilgilerini Yükle";
            this.barButtonItem13.Enabled = false;
            this.barButtonItem13.Id = 33;
            this.barButtonItem13.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem13.ImageOptions.SvgImage")));
            this.barButtonItem13.Name = "barButtonItem13";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "PLU Bilgilerini Yükle";
            this.barButtonItem7.Enabled = false;
            this.barButtonItem7.Id = 37;
            this.barButtonItem7.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem7.ImageOptions.SvgImage")));
            this.barButtonItem7.Name = "barButtonItem7";
            //
            //timer1
            //
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            //timer2
            //
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            //
            //lblState
            //
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblState.Location = new System.Drawing.Point(552, 78);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(0, 25);
            this.lblState.TabIndex = 3;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1198, 663);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("FormMain.IconOptions.Image")));
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Terazi Yazılımı";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem AddScale;
        private DevExpress.XtraBars.BarButtonItem ManageScale;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem AddPLU;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem AddProduct;
        private DevExpress.XtraBars.BarButtonItem ListProduct;
        private DevExpress.XtraBars.BarButtonItem ManageProduct;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.BarButtonItem btnAddScale;
        private DevExpress.XtraBars.BarButtonItem btnAddProduct;
        private DevExpress.XtraBars.BarButtonItem btnScaleManager;
        private DevExpress.XtraBars.BarButtonItem btnPLUInfo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem btnBarcodeSet;
        private DevExpress.XtraBars.BarButtonItem btnAds;
        private DevExpress.XtraBars.BarButtonItem btnKeySettings;
        private DevExpress.XtraBars.BarButtonItem btnManageProduct;
        private DevExpress.XtraBars.BarButtonItem btnListProducts;
        private DevExpress.XtraBars.BarButtonItem btnImportProducts;
        private DevExpress.XtraBars.BarButtonItem btnExportProducts;
        private DevExpress.XtraBars.BarButtonItem btnLog;
        private DevExpress.XtraBars.BarButtonItem btnPLURecords;
        private DevExpress.XtraBars.BarButtonItem btnInfo;
        private DevExpress.XtraBars.BarButtonItem btnSetScale;
        private DevExpress.XtraBars.BarButtonItem btnSetUsers;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarButtonItem btnKeyLoad;
        private DevExpress.XtraBars.BarButtonItem btnPLULoad;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupLoad;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem btnPLULoadScale;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupPLULoad;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem btnScaleGroup;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarHeaderItem lblWelcomeMessage;
        private DevExpress.XtraBars.BarHeaderItem lblCompanyName;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem3;
        private DevExpress.XtraBars.BarSubItem menuScaleGroup;
        private DevExpress.XtraBars.BarSubItem menuScaleName;
        private DevExpress.XtraBars.BarButtonItem btnGroup;
        private DevExpress.XtraBars.BarListItem barScaleGroup;
        private DevExpress.XtraBars.BarListItem barScaleNames;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem btnRemoveKeys;
        private DevExpress.XtraBars.BarButtonItem btnPLULoad2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem btnPLUGroups;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem btnMatchPLU;
        private DevExpress.XtraBars.BarButtonItem btnOtoSend;
        private DevExpress.XtraBars.BarButtonItem btnAutoSend;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraBars.BarButtonItem btnLabelDesign;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private System.Windows.Forms.Timer timer2;
        private DevExpress.XtraBars.BarButtonItem btnAutoKey;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnKeyAuto;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.BarButtonItem btnProgramInfo;
        
        private System.Windows.Forms.Label lblState;
        private DevExpress.XtraBars.BarStaticItem lblMessage;
        private DevExpress.XtraBars.BarButtonItem btnGroupLoad;
    }
}
