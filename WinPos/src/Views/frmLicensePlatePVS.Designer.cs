namespace WinPos.Views
{
    partial class frmLicensePlatePVS
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblConsignmentNo = new System.Windows.Forms.Label();
            this.txtConsignmentNo = new System.Windows.Forms.TextBox();
            this.lblReceiverName = new System.Windows.Forms.Label();
            this.txtReceiverName = new System.Windows.Forms.TextBox();
            this.lblPostalCode = new System.Windows.Forms.Label();
            this.txtPostalCode = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.txtServiceCode = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtLinehaulRoute = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtDeliveryRoute = new System.Windows.Forms.TextBox();
            this.lblViewLabel = new System.Windows.Forms.Label();
            this.Label21 = new System.Windows.Forms.Label();
            this.txtWeightValue = new System.Windows.Forms.Label();
            this.txtWeightEzShipValue = new System.Windows.Forms.Label();
            this.Label22 = new System.Windows.Forms.Label();
            this.btnWeighting = new System.Windows.Forms.Button();
            this.chkLockSize = new System.Windows.Forms.CheckBox();
            this.chPackaging = new System.Windows.Forms.CheckBox();
            this.lblPackaging = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.pnlPackages = new System.Windows.Forms.Panel();
            this.dgvLicensePlate = new System.Windows.Forms.DataGridView();
            this.gbServices = new System.Windows.Forms.GroupBox();
            this.chAM = new System.Windows.Forms.CheckBox();
            this.txtSurAM = new System.Windows.Forms.TextBox();
            this.chPUP = new System.Windows.Forms.CheckBox();
            this.txtSurPUP = new System.Windows.Forms.TextBox();
            this.chSD = new System.Windows.Forms.CheckBox();
            this.txtSurSD = new System.Windows.Forms.TextBox();
            this.pnlPBR = new System.Windows.Forms.Panel();
            this.chPBR = new System.Windows.Forms.CheckBox();
            this.pnlRAS = new System.Windows.Forms.Panel();
            this.lblRASView = new System.Windows.Forms.Label();
            this.txtSurRSA = new System.Windows.Forms.TextBox();
            this.lblRASBaht = new System.Windows.Forms.Label();
            this.pnlAFC = new System.Windows.Forms.Panel();
            this.lblFuelCostView = new System.Windows.Forms.Label();
            this.txtFuelCost = new System.Windows.Forms.TextBox();
            this.lblFuelCostBaht = new System.Windows.Forms.Label();
            this.gbCOD = new System.Windows.Forms.GroupBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.txtCodAmount = new System.Windows.Forms.TextBox();
            this.Label24 = new System.Windows.Forms.Label();
            this.txtCODPercentage = new System.Windows.Forms.TextBox();
            this.lblCODCharged = new System.Windows.Forms.Label();
            this.txtSurCOD = new System.Windows.Forms.TextBox();
            this.Label23 = new System.Windows.Forms.Label();
            this.txtAccountCode = new System.Windows.Forms.TextBox();
            this.gbInsurance = new System.Windows.Forms.GroupBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.txtDeclareValue = new System.Windows.Forms.TextBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.txtSurINSUR = new System.Windows.Forms.TextBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.txtSealNo = new System.Windows.Forms.TextBox();
            this.grbCODCondition = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cboGoodsType = new System.Windows.Forms.ComboBox();
            this.txtGoodsTypeDetail = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtGoodsQTY = new System.Windows.Forms.TextBox();
            this.cboGoodsUnit = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtGoodsColor = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtGoodsProductName = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtGoodsProductPrice = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.btnCoupon = new System.Windows.Forms.PictureBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.chkPrintLabel = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtLength = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.btnPopupTruckLoad = new System.Windows.Forms.Button();
            this.lblDrabenexPoint = new System.Windows.Forms.Label();
            this.lblDrabenexPointValue = new System.Windows.Forms.Label();
            this.pnlPackages.SuspendLayout();
            this.gbServices.SuspendLayout();
            this.pnlPBR.SuspendLayout();
            this.pnlRAS.SuspendLayout();
            this.pnlAFC.SuspendLayout();
            this.gbCOD.SuspendLayout();
            this.gbInsurance.SuspendLayout();
            this.grbCODCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLicensePlate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCoupon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConsignmentNo
            // 
            this.lblConsignmentNo.Location = new System.Drawing.Point(12, 12);
            this.lblConsignmentNo.Name = "lblConsignmentNo";
            this.lblConsignmentNo.Size = new System.Drawing.Size(95, 20);
            this.lblConsignmentNo.Text = "Consignment";
            // 
            // txtConsignmentNo
            // 
            this.txtConsignmentNo.Location = new System.Drawing.Point(110, 9);
            this.txtConsignmentNo.Name = "txtConsignmentNo";
            this.txtConsignmentNo.Size = new System.Drawing.Size(180, 23);
            // 
            // lblReceiverName
            // 
            this.lblReceiverName.Location = new System.Drawing.Point(12, 40);
            this.lblReceiverName.Name = "lblReceiverName";
            this.lblReceiverName.Size = new System.Drawing.Size(95, 20);
            this.lblReceiverName.Text = "Recipient";
            // 
            // txtReceiverName
            // 
            this.txtReceiverName.ReadOnly = true;
            this.txtReceiverName.Location = new System.Drawing.Point(110, 37);
            this.txtReceiverName.Name = "txtReceiverName";
            this.txtReceiverName.Size = new System.Drawing.Size(300, 23);
            // 
            // lblPostalCode
            // 
            this.lblPostalCode.Location = new System.Drawing.Point(12, 68);
            this.lblPostalCode.Name = "lblPostalCode";
            this.lblPostalCode.Size = new System.Drawing.Size(95, 20);
            this.lblPostalCode.Text = "Postal Code";
            // 
            // txtPostalCode
            // 
            this.txtPostalCode.ReadOnly = true;
            this.txtPostalCode.Location = new System.Drawing.Point(110, 65);
            this.txtPostalCode.Name = "txtPostalCode";
            this.txtPostalCode.Size = new System.Drawing.Size(80, 23);
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(200, 68);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(440, 20);
            // 
            // lblService
            // 
            this.lblService.Location = new System.Drawing.Point(12, 96);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(95, 20);
            this.lblService.Text = "Service";
            // 
            // txtServiceCode
            // 
            this.txtServiceCode.ReadOnly = true;
            this.txtServiceCode.Location = new System.Drawing.Point(110, 93);
            this.txtServiceCode.Name = "txtServiceCode";
            this.txtServiceCode.Size = new System.Drawing.Size(60, 23);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(180, 96);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(65, 20);
            this.Label4.Text = "Linehaul";
            // 
            // txtLinehaulRoute
            // 
            this.txtLinehaulRoute.ReadOnly = true;
            this.txtLinehaulRoute.Location = new System.Drawing.Point(250, 93);
            this.txtLinehaulRoute.Name = "txtLinehaulRoute";
            this.txtLinehaulRoute.Size = new System.Drawing.Size(100, 23);
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(360, 96);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(55, 20);
            this.Label10.Text = "Route";
            // 
            // txtDeliveryRoute
            // 
            this.txtDeliveryRoute.ReadOnly = true;
            this.txtDeliveryRoute.Location = new System.Drawing.Point(420, 93);
            this.txtDeliveryRoute.Name = "txtDeliveryRoute";
            this.txtDeliveryRoute.Size = new System.Drawing.Size(100, 23);
            // 
            // lblViewLabel
            // 
            this.lblViewLabel.ForeColor = System.Drawing.Color.Red;
            this.lblViewLabel.Visible = false;
            this.lblViewLabel.Location = new System.Drawing.Point(530, 96);
            this.lblViewLabel.Name = "lblViewLabel";
            this.lblViewLabel.Size = new System.Drawing.Size(120, 20);
            this.lblViewLabel.Text = "Non-standard";
            // 
            // Label21
            // 
            this.Label21.Location = new System.Drawing.Point(660, 12);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(100, 20);
            this.Label21.Text = "Weight";
            // 
            // txtWeightValue
            // 
            this.txtWeightValue.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.txtWeightValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtWeightValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWeightValue.Location = new System.Drawing.Point(660, 34);
            this.txtWeightValue.Name = "txtWeightValue";
            this.txtWeightValue.Size = new System.Drawing.Size(200, 50);
            this.txtWeightValue.Text = "0.000";
            this.txtWeightValue.DoubleClick += new System.EventHandler(this.txtWeightValue_DoubleClick);
            // 
            // txtWeightEzShipValue
            // 
            this.txtWeightEzShipValue.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.txtWeightEzShipValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtWeightEzShipValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWeightEzShipValue.Visible = false;
            this.txtWeightEzShipValue.Location = new System.Drawing.Point(660, 34);
            this.txtWeightEzShipValue.Name = "txtWeightEzShipValue";
            this.txtWeightEzShipValue.Size = new System.Drawing.Size(200, 50);
            this.txtWeightEzShipValue.Text = "0.000";
            // 
            // Label22
            // 
            this.Label22.Location = new System.Drawing.Point(866, 50);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(30, 20);
            this.Label22.Text = "Kg";
            // 
            // btnWeighting
            // 
            this.btnWeighting.Visible = false;
            this.btnWeighting.Location = new System.Drawing.Point(900, 42);
            this.btnWeighting.Name = "btnWeighting";
            this.btnWeighting.Size = new System.Drawing.Size(90, 30);
            this.btnWeighting.Text = "Weighing";
            // 
            // chkLockSize
            // 
            this.chkLockSize.ForeColor = System.Drawing.Color.FromArgb(237, 109, 0);
            this.chkLockSize.BackColor = System.Drawing.Color.White;
            this.chkLockSize.Location = new System.Drawing.Point(1000, 12);
            this.chkLockSize.Name = "chkLockSize";
            this.chkLockSize.Size = new System.Drawing.Size(120, 24);
            this.chkLockSize.Text = "Lock Size";
            // 
            // chPackaging
            // 
            this.chPackaging.Location = new System.Drawing.Point(1000, 40);
            this.chPackaging.Name = "chPackaging";
            this.chPackaging.Size = new System.Drawing.Size(100, 24);
            this.chPackaging.Text = "Packaging";
            // 
            // lblPackaging
            // 
            this.lblPackaging.BackColor = System.Drawing.Color.White;
            this.lblPackaging.Location = new System.Drawing.Point(1100, 40);
            this.lblPackaging.Name = "lblPackaging";
            this.lblPackaging.Size = new System.Drawing.Size(60, 24);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnAdd.Location = new System.Drawing.Point(1000, 70);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(120, 40);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlPackages
            // 
            this.pnlPackages.AutoScroll = true;
            this.pnlPackages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPackages.Location = new System.Drawing.Point(12, 124);
            this.pnlPackages.Name = "pnlPackages";
            this.pnlPackages.Controls.Add(this.txtWidth);
            this.pnlPackages.Controls.Add(this.txtLength);
            this.pnlPackages.Controls.Add(this.txtHeight);
            this.pnlPackages.Controls.Add(this.btnPopupTruckLoad);
            this.pnlPackages.Size = new System.Drawing.Size(1176, 140);
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(10, 10);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(80, 23);
            this.txtWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHeight_KeyPress);
            // 
            // txtLength
            // 
            this.txtLength.Location = new System.Drawing.Point(100, 10);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(80, 23);
            this.txtLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHeight_KeyPress);
            // 
            // txtHeight
            // 
            this.txtHeight.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txtHeight.Location = new System.Drawing.Point(190, 10);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(80, 23);
            this.txtHeight.Text = "สูง";
            this.txtHeight.Enter += new System.EventHandler(this.txtHeight_Enter);
            this.txtHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHeight_KeyPress);
            // 
            // btnPopupTruckLoad
            // 
            this.btnPopupTruckLoad.Location = new System.Drawing.Point(290, 6);
            this.btnPopupTruckLoad.Name = "btnPopupTruckLoad";
            this.btnPopupTruckLoad.Size = new System.Drawing.Size(140, 30);
            this.btnPopupTruckLoad.Text = "Truckload";
            this.btnPopupTruckLoad.Visible = false;
            this.btnPopupTruckLoad.Click += new System.EventHandler(this.btnPopupTruckLoad_Click);
            // 
            // lblDrabenexPoint
            // 
            this.lblDrabenexPoint.Location = new System.Drawing.Point(660, 678);
            this.lblDrabenexPoint.Name = "lblDrabenexPoint";
            this.lblDrabenexPoint.Size = new System.Drawing.Size(120, 20);
            this.lblDrabenexPoint.Text = "DRABENEX Point";
            // 
            // lblDrabenexPointValue
            // 
            this.lblDrabenexPointValue.Location = new System.Drawing.Point(780, 678);
            this.lblDrabenexPointValue.Name = "lblDrabenexPointValue";
            this.lblDrabenexPointValue.Size = new System.Drawing.Size(120, 20);
            this.lblDrabenexPointValue.Text = "XX";
            // 
            // dgvLicensePlate
            // 
            this.dgvLicensePlate.AllowUserToAddRows = false;
            this.dgvLicensePlate.AllowUserToDeleteRows = false;
            this.dgvLicensePlate.ReadOnly = true;
            this.dgvLicensePlate.RowHeadersVisible = false;
            this.dgvLicensePlate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLicensePlate.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLicensePlate.Location = new System.Drawing.Point(12, 270);
            this.dgvLicensePlate.Name = "dgvLicensePlate";
            this.dgvLicensePlate.Size = new System.Drawing.Size(1176, 180);
            // 
            // gbServices
            // 
            this.gbServices.Controls.Add(this.chAM);
            this.gbServices.Controls.Add(this.txtSurAM);
            this.gbServices.Controls.Add(this.chPUP);
            this.gbServices.Controls.Add(this.txtSurPUP);
            this.gbServices.Controls.Add(this.chSD);
            this.gbServices.Controls.Add(this.txtSurSD);
            this.gbServices.Controls.Add(this.pnlPBR);
            this.gbServices.Controls.Add(this.pnlRAS);
            this.gbServices.Controls.Add(this.pnlAFC);
            this.gbServices.Location = new System.Drawing.Point(12, 456);
            this.gbServices.Name = "gbServices";
            this.gbServices.Size = new System.Drawing.Size(400, 206);
            this.gbServices.Text = "Services";
            // 
            // chAM
            // 
            this.chAM.Location = new System.Drawing.Point(10, 20);
            this.chAM.Name = "chAM";
            this.chAM.Size = new System.Drawing.Size(130, 24);
            this.chAM.Text = "AM";
            // 
            // txtSurAM
            // 
            this.txtSurAM.ReadOnly = true;
            this.txtSurAM.Location = new System.Drawing.Point(150, 20);
            this.txtSurAM.Name = "txtSurAM";
            this.txtSurAM.Size = new System.Drawing.Size(80, 23);
            // 
            // chPUP
            // 
            this.chPUP.Location = new System.Drawing.Point(10, 48);
            this.chPUP.Name = "chPUP";
            this.chPUP.Size = new System.Drawing.Size(130, 24);
            this.chPUP.Text = "PUP";
            // 
            // txtSurPUP
            // 
            this.txtSurPUP.ReadOnly = true;
            this.txtSurPUP.Location = new System.Drawing.Point(150, 48);
            this.txtSurPUP.Name = "txtSurPUP";
            this.txtSurPUP.Size = new System.Drawing.Size(80, 23);
            // 
            // chSD
            // 
            this.chSD.Location = new System.Drawing.Point(10, 76);
            this.chSD.Name = "chSD";
            this.chSD.Size = new System.Drawing.Size(130, 24);
            this.chSD.Text = "SD";
            // 
            // txtSurSD
            // 
            this.txtSurSD.ReadOnly = true;
            this.txtSurSD.Location = new System.Drawing.Point(150, 76);
            this.txtSurSD.Name = "txtSurSD";
            this.txtSurSD.Size = new System.Drawing.Size(80, 23);
            // 
            // pnlPBR
            // 
            this.pnlPBR.Controls.Add(this.chPBR);
            this.pnlPBR.Location = new System.Drawing.Point(10, 104);
            this.pnlPBR.Name = "pnlPBR";
            this.pnlPBR.Size = new System.Drawing.Size(220, 26);
            // 
            // chPBR
            // 
            this.chPBR.Location = new System.Drawing.Point(0, 1);
            this.chPBR.Name = "chPBR";
            this.chPBR.Size = new System.Drawing.Size(210, 24);
            this.chPBR.Text = "Paid by recipient";
            this.chPBR.CheckedChanged += new System.EventHandler(this.chPBR_CheckedChanged);
            // 
            // pnlRAS
            // 
            this.pnlRAS.Controls.Add(this.lblRASView);
            this.pnlRAS.Controls.Add(this.txtSurRSA);
            this.pnlRAS.Controls.Add(this.lblRASBaht);
            this.pnlRAS.Location = new System.Drawing.Point(10, 134);
            this.pnlRAS.Name = "pnlRAS";
            this.pnlRAS.Size = new System.Drawing.Size(380, 30);
            // 
            // lblRASView
            // 
            this.lblRASView.Location = new System.Drawing.Point(0, 5);
            this.lblRASView.Name = "lblRASView";
            this.lblRASView.Size = new System.Drawing.Size(130, 20);
            this.lblRASView.Text = "RAS";
            // 
            // txtSurRSA
            // 
            this.txtSurRSA.ReadOnly = true;
            this.txtSurRSA.Location = new System.Drawing.Point(140, 3);
            this.txtSurRSA.Name = "txtSurRSA";
            this.txtSurRSA.Size = new System.Drawing.Size(80, 23);
            // 
            // lblRASBaht
            // 
            this.lblRASBaht.Location = new System.Drawing.Point(225, 5);
            this.lblRASBaht.Name = "lblRASBaht";
            this.lblRASBaht.Size = new System.Drawing.Size(40, 20);
            this.lblRASBaht.Text = "THB";
            // 
            // pnlAFC
            // 
            this.pnlAFC.Controls.Add(this.lblFuelCostView);
            this.pnlAFC.Controls.Add(this.txtFuelCost);
            this.pnlAFC.Controls.Add(this.lblFuelCostBaht);
            this.pnlAFC.Location = new System.Drawing.Point(10, 168);
            this.pnlAFC.Name = "pnlAFC";
            this.pnlAFC.Size = new System.Drawing.Size(380, 30);
            // 
            // lblFuelCostView
            // 
            this.lblFuelCostView.Location = new System.Drawing.Point(0, 5);
            this.lblFuelCostView.Name = "lblFuelCostView";
            this.lblFuelCostView.Size = new System.Drawing.Size(130, 20);
            this.lblFuelCostView.Text = "AFC";
            // 
            // txtFuelCost
            // 
            this.txtFuelCost.ReadOnly = true;
            this.txtFuelCost.Location = new System.Drawing.Point(140, 3);
            this.txtFuelCost.Name = "txtFuelCost";
            this.txtFuelCost.Size = new System.Drawing.Size(80, 23);
            // 
            // lblFuelCostBaht
            // 
            this.lblFuelCostBaht.Location = new System.Drawing.Point(225, 5);
            this.lblFuelCostBaht.Name = "lblFuelCostBaht";
            this.lblFuelCostBaht.Size = new System.Drawing.Size(40, 20);
            this.lblFuelCostBaht.Text = "THB";
            // 
            // gbCOD
            // 
            this.gbCOD.Controls.Add(this.Label20);
            this.gbCOD.Controls.Add(this.txtCodAmount);
            this.gbCOD.Controls.Add(this.Label24);
            this.gbCOD.Controls.Add(this.txtCODPercentage);
            this.gbCOD.Controls.Add(this.lblCODCharged);
            this.gbCOD.Controls.Add(this.txtSurCOD);
            this.gbCOD.Controls.Add(this.Label23);
            this.gbCOD.Controls.Add(this.txtAccountCode);
            this.gbCOD.Location = new System.Drawing.Point(420, 456);
            this.gbCOD.Name = "gbCOD";
            this.gbCOD.Size = new System.Drawing.Size(420, 116);
            this.gbCOD.Text = "COD";
            // 
            // Label20
            // 
            this.Label20.Location = new System.Drawing.Point(10, 22);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(80, 20);
            this.Label20.Text = "Amount";
            // 
            // txtCodAmount
            // 
            this.txtCodAmount.Location = new System.Drawing.Point(95, 19);
            this.txtCodAmount.Name = "txtCodAmount";
            this.txtCodAmount.Size = new System.Drawing.Size(100, 23);
            // 
            // Label24
            // 
            this.Label24.Location = new System.Drawing.Point(205, 22);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(30, 20);
            this.Label24.Text = "%";
            // 
            // txtCODPercentage
            // 
            this.txtCODPercentage.ReadOnly = true;
            this.txtCODPercentage.Location = new System.Drawing.Point(240, 19);
            this.txtCODPercentage.Name = "txtCODPercentage";
            this.txtCODPercentage.Size = new System.Drawing.Size(60, 23);
            // 
            // lblCODCharged
            // 
            this.lblCODCharged.Location = new System.Drawing.Point(305, 22);
            this.lblCODCharged.Name = "lblCODCharged";
            this.lblCODCharged.Size = new System.Drawing.Size(45, 20);
            this.lblCODCharged.Text = "Fee";
            // 
            // txtSurCOD
            // 
            this.txtSurCOD.ReadOnly = true;
            this.txtSurCOD.Location = new System.Drawing.Point(350, 19);
            this.txtSurCOD.Name = "txtSurCOD";
            this.txtSurCOD.Size = new System.Drawing.Size(60, 23);
            // 
            // Label23
            // 
            this.Label23.Location = new System.Drawing.Point(10, 54);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(80, 20);
            this.Label23.Text = "Account";
            // 
            // txtAccountCode
            // 
            this.txtAccountCode.Location = new System.Drawing.Point(95, 51);
            this.txtAccountCode.Name = "txtAccountCode";
            this.txtAccountCode.Size = new System.Drawing.Size(150, 23);
            // 
            // btnFindAccountCode
            // 
            // 
            // gbInsurance
            // 
            this.gbInsurance.Controls.Add(this.Label18);
            this.gbInsurance.Controls.Add(this.txtDeclareValue);
            this.gbInsurance.Controls.Add(this.Label19);
            this.gbInsurance.Controls.Add(this.txtSurINSUR);
            this.gbInsurance.Controls.Add(this.Label25);
            this.gbInsurance.Controls.Add(this.txtSealNo);
            this.gbInsurance.Location = new System.Drawing.Point(420, 576);
            this.gbInsurance.Name = "gbInsurance";
            this.gbInsurance.Size = new System.Drawing.Size(420, 86);
            this.gbInsurance.Text = "Insurance";
            // 
            // Label18
            // 
            this.Label18.Location = new System.Drawing.Point(10, 22);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(80, 20);
            this.Label18.Text = "Declare";
            // 
            // txtDeclareValue
            // 
            this.txtDeclareValue.Location = new System.Drawing.Point(95, 19);
            this.txtDeclareValue.Name = "txtDeclareValue";
            this.txtDeclareValue.Size = new System.Drawing.Size(100, 23);
            // 
            // Label19
            // 
            this.Label19.Location = new System.Drawing.Point(205, 22);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(40, 20);
            this.Label19.Text = "Fee";
            // 
            // txtSurINSUR
            // 
            this.txtSurINSUR.ReadOnly = true;
            this.txtSurINSUR.Location = new System.Drawing.Point(250, 19);
            this.txtSurINSUR.Name = "txtSurINSUR";
            this.txtSurINSUR.Size = new System.Drawing.Size(60, 23);
            // 
            // Label25
            // 
            this.Label25.Location = new System.Drawing.Point(10, 54);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(80, 20);
            this.Label25.Text = "Seal No";
            // 
            // txtSealNo
            // 
            this.txtSealNo.Location = new System.Drawing.Point(95, 51);
            this.txtSealNo.Name = "txtSealNo";
            this.txtSealNo.Size = new System.Drawing.Size(150, 23);
            // 
            // grbCODCondition
            // 
            this.grbCODCondition.Controls.Add(this.label16);
            this.grbCODCondition.Controls.Add(this.cboGoodsType);
            this.grbCODCondition.Controls.Add(this.txtGoodsTypeDetail);
            this.grbCODCondition.Controls.Add(this.label34);
            this.grbCODCondition.Controls.Add(this.txtGoodsQTY);
            this.grbCODCondition.Controls.Add(this.cboGoodsUnit);
            this.grbCODCondition.Controls.Add(this.label35);
            this.grbCODCondition.Controls.Add(this.txtGoodsColor);
            this.grbCODCondition.Controls.Add(this.label37);
            this.grbCODCondition.Controls.Add(this.txtGoodsProductName);
            this.grbCODCondition.Controls.Add(this.label38);
            this.grbCODCondition.Controls.Add(this.txtGoodsProductPrice);
            this.grbCODCondition.Location = new System.Drawing.Point(848, 456);
            this.grbCODCondition.Name = "grbCODCondition";
            this.grbCODCondition.Size = new System.Drawing.Size(340, 206);
            this.grbCODCondition.Text = "Goods";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 20);
            this.label16.Text = "Type";
            // 
            // cboGoodsType
            // 
            this.cboGoodsType.Items.AddRange(new object[] {
            "ไซส์",
            "น้ำหนัก",
            "ปริมาตร"});
            this.cboGoodsType.Location = new System.Drawing.Point(95, 19);
            this.cboGoodsType.Name = "cboGoodsType";
            this.cboGoodsType.Size = new System.Drawing.Size(100, 23);
            // 
            // txtGoodsTypeDetail
            // 
            this.txtGoodsTypeDetail.Location = new System.Drawing.Point(200, 19);
            this.txtGoodsTypeDetail.Name = "txtGoodsTypeDetail";
            this.txtGoodsTypeDetail.Tag = false;
            this.txtGoodsTypeDetail.Size = new System.Drawing.Size(130, 23);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(10, 52);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(80, 20);
            this.label34.Text = "Qty";
            // 
            // txtGoodsQTY
            // 
            this.txtGoodsQTY.Location = new System.Drawing.Point(95, 49);
            this.txtGoodsQTY.Name = "txtGoodsQTY";
            this.txtGoodsQTY.Size = new System.Drawing.Size(100, 23);
            // 
            // cboGoodsUnit
            // 
            this.cboGoodsUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGoodsUnit.Items.AddRange(new object[] {
            "ชิ้น",
            "กล่อง",
            "ชุด",
            "คู่"});
            this.cboGoodsUnit.Location = new System.Drawing.Point(200, 49);
            this.cboGoodsUnit.Name = "cboGoodsUnit";
            this.cboGoodsUnit.Size = new System.Drawing.Size(100, 23);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(10, 82);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(80, 20);
            this.label35.Text = "Color";
            // 
            // txtGoodsColor
            // 
            this.txtGoodsColor.ReadOnly = true;
            this.txtGoodsColor.Location = new System.Drawing.Point(95, 79);
            this.txtGoodsColor.Name = "txtGoodsColor";
            this.txtGoodsColor.Size = new System.Drawing.Size(100, 23);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(10, 112);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(80, 20);
            this.label37.Text = "Product";
            // 
            // txtGoodsProductName
            // 
            this.txtGoodsProductName.Location = new System.Drawing.Point(95, 109);
            this.txtGoodsProductName.Name = "txtGoodsProductName";
            this.txtGoodsProductName.Size = new System.Drawing.Size(235, 23);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(10, 142);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(80, 20);
            this.label38.Text = "Price";
            // 
            // txtGoodsProductPrice
            // 
            this.txtGoodsProductPrice.Location = new System.Drawing.Point(95, 139);
            this.txtGoodsProductPrice.Name = "txtGoodsProductPrice";
            this.txtGoodsProductPrice.Size = new System.Drawing.Size(100, 23);
            // 
            // Label12
            // 
            this.Label12.Location = new System.Drawing.Point(12, 678);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(40, 20);
            this.Label12.Text = "Qty";
            // 
            // lblQty
            // 
            this.lblQty.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblQty.Location = new System.Drawing.Point(55, 672);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(60, 30);
            this.lblQty.Text = "0";
            // 
            // btnCoupon
            // 
            this.btnCoupon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnCoupon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCoupon.Location = new System.Drawing.Point(130, 668);
            this.btnCoupon.Name = "btnCoupon";
            this.btnCoupon.Size = new System.Drawing.Size(40, 40);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(180, 678);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(70, 20);
            this.label45.Text = "Discount";
            // 
            // txtDiscount
            // 
            this.txtDiscount.ReadOnly = true;
            this.txtDiscount.Location = new System.Drawing.Point(255, 675);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(100, 23);
            this.txtDiscount.Text = "0.00";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(380, 678);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(60, 20);
            this.label46.Text = "Total";
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblGrandTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGrandTotal.Location = new System.Drawing.Point(445, 668);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Size = new System.Drawing.Size(200, 40);
            this.lblGrandTotal.Text = "0.00";
            // 
            // chkPrintLabel
            // 
            this.chkPrintLabel.Location = new System.Drawing.Point(920, 676);
            this.chkPrintLabel.Name = "chkPrintLabel";
            this.chkPrintLabel.Size = new System.Drawing.Size(130, 24);
            this.chkPrintLabel.Text = "Print Label";
            this.chkPrintLabel.Checked = true;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnSave.Location = new System.Drawing.Point(1070, 668);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 40);
            this.btnSave.Text = "Save/Print";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // TimerWeightScale
            // 
            // 
            // frmLicensePlate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 720);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License Plate PVS";
            this.Controls.Add(this.lblConsignmentNo);
            this.Controls.Add(this.txtConsignmentNo);
            this.Controls.Add(this.lblReceiverName);
            this.Controls.Add(this.txtReceiverName);
            this.Controls.Add(this.lblPostalCode);
            this.Controls.Add(this.txtPostalCode);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.txtServiceCode);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.txtLinehaulRoute);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.txtDeliveryRoute);
            this.Controls.Add(this.lblViewLabel);
            this.Controls.Add(this.Label21);
            this.Controls.Add(this.txtWeightValue);
            this.Controls.Add(this.txtWeightEzShipValue);
            this.Controls.Add(this.Label22);
            this.Controls.Add(this.btnWeighting);
            this.Controls.Add(this.chkLockSize);
            this.Controls.Add(this.chPackaging);
            this.Controls.Add(this.lblPackaging);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.pnlPackages);
            this.Controls.Add(this.dgvLicensePlate);
            this.Controls.Add(this.gbServices);
            this.Controls.Add(this.gbCOD);
            this.Controls.Add(this.gbInsurance);
            this.Controls.Add(this.grbCODCondition);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.btnCoupon);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.txtDiscount);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.lblGrandTotal);
            this.Controls.Add(this.lblDrabenexPoint);
            this.Controls.Add(this.lblDrabenexPointValue);
            this.Controls.Add(this.chkPrintLabel);
            this.Controls.Add(this.btnSave);
            this.Name = "frmLicensePlatePVS";
            this.Load += new System.EventHandler(this.frmLicensePlatePVS_Load);
            this.pnlPackages.ResumeLayout(false);
            this.pnlPackages.PerformLayout();
            this.gbServices.ResumeLayout(false);
            this.gbServices.PerformLayout();
            this.pnlPBR.ResumeLayout(false);
            this.pnlPBR.PerformLayout();
            this.pnlRAS.ResumeLayout(false);
            this.pnlRAS.PerformLayout();
            this.pnlAFC.ResumeLayout(false);
            this.pnlAFC.PerformLayout();
            this.gbCOD.ResumeLayout(false);
            this.gbCOD.PerformLayout();
            this.gbInsurance.ResumeLayout(false);
            this.gbInsurance.PerformLayout();
            this.grbCODCondition.ResumeLayout(false);
            this.grbCODCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLicensePlate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCoupon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.TextBox txtReceiverName;
        internal System.Windows.Forms.Label lblReceiverName;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label txtWeightValue;
        internal System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.Label lblAddress;
        internal System.Windows.Forms.Label lblService;
        internal System.Windows.Forms.TextBox txtPostalCode;
        internal System.Windows.Forms.Label lblPostalCode;
        internal System.Windows.Forms.TextBox txtConsignmentNo;
        internal System.Windows.Forms.Label lblConsignmentNo;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txtLinehaulRoute;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox txtDeliveryRoute;
        internal System.Windows.Forms.CheckBox chPackaging;
        internal System.Windows.Forms.Label lblPackaging;
        internal System.Windows.Forms.Button btnAdd;
        internal System.Windows.Forms.DataGridView dgvLicensePlate;
        internal System.Windows.Forms.Panel pnlPackages;
        internal System.Windows.Forms.TextBox txtSurCOD;
        internal System.Windows.Forms.TextBox txtSurINSUR;
        internal System.Windows.Forms.TextBox txtSurRSA;
        internal System.Windows.Forms.TextBox txtSurPUP;
        internal System.Windows.Forms.TextBox txtSurAM;
        internal System.Windows.Forms.Label Label36;
        internal System.Windows.Forms.Label Label40;
        internal System.Windows.Forms.Label Label32;
        internal System.Windows.Forms.Label Label33;
        internal System.Windows.Forms.Label lblRASView;
        internal System.Windows.Forms.Label lblRASBaht;
        internal System.Windows.Forms.Label Label29;
        internal System.Windows.Forms.Label Label27;
        internal System.Windows.Forms.CheckBox chPUP;
        internal System.Windows.Forms.CheckBox chAM;
        internal System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtServiceCode;
        internal System.Windows.Forms.TextBox txtSurSD;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.CheckBox chSD;
        internal System.Windows.Forms.Label lblViewLabel;
        private System.Windows.Forms.CheckBox chkLockSize;
        internal System.Windows.Forms.TextBox txtFuelCost;
        internal System.Windows.Forms.Label lblFuelCostView;
        internal System.Windows.Forms.Label lblFuelCostBaht;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.TextBox txtCodAmount;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.TextBox txtAccountCode;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.TextBox txtCODPercentage;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.TextBox txtDeclareValue;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.TextBox txtSealNo;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.GroupBox gbInsurance;
        internal System.Windows.Forms.Label label26;
        internal System.Windows.Forms.Label label31;
        internal System.Windows.Forms.GroupBox gbCOD;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label lblCODCharged;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label Label28;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.CheckBox chkPrintLabel;
        internal System.Windows.Forms.Label lblQty;
        internal System.Windows.Forms.Label lblGrandTotal;
        internal System.Windows.Forms.Panel pnlSD;
        internal System.Windows.Forms.Panel pnlAM;
        internal System.Windows.Forms.Panel pnlPUP;
        internal System.Windows.Forms.Panel pnlAFC;
        internal System.Windows.Forms.Panel pnlCOD;
        internal System.Windows.Forms.Panel pnlECS;
        internal System.Windows.Forms.Panel pnlRAS;
        internal System.Windows.Forms.Label txtWeightEzShipValue;
        internal System.Windows.Forms.Panel pnlPBR;
        internal System.Windows.Forms.CheckBox chPBR;
        internal System.Windows.Forms.Button btnWeighting;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.TextBox txtGoodsProductName;
        internal System.Windows.Forms.ComboBox cboGoodsType;
        internal System.Windows.Forms.Label label34;
        internal System.Windows.Forms.TextBox txtGoodsTypeDetail;
        internal System.Windows.Forms.Label label35;
        internal System.Windows.Forms.Label label37;
        internal System.Windows.Forms.ComboBox cboGoodsUnit;
        internal System.Windows.Forms.TextBox txtGoodsColor;
        internal System.Windows.Forms.Label label41;
        internal System.Windows.Forms.Label label39;
        internal System.Windows.Forms.TextBox txtGoodsQTY;
        internal System.Windows.Forms.Label label38;
        internal System.Windows.Forms.TextBox txtGoodsProductPrice;
        private System.Windows.Forms.GroupBox grbCODCondition;
        internal System.Windows.Forms.Label label44;
        internal System.Windows.Forms.Label label43;
        internal System.Windows.Forms.Label label42;
        internal System.Windows.Forms.Label label30;
        internal System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox gbServices;
        internal System.Windows.Forms.PictureBox btnCoupon;
        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label label45;
        internal System.Windows.Forms.Label label46;
        internal System.Windows.Forms.Label label47;
        internal System.Windows.Forms.TextBox txtWidth;
        internal System.Windows.Forms.TextBox txtLength;
        internal System.Windows.Forms.TextBox txtHeight;
        internal System.Windows.Forms.Button btnPopupTruckLoad;
        internal System.Windows.Forms.Label lblDrabenexPoint;
        internal System.Windows.Forms.Label lblDrabenexPointValue;
    }
}
