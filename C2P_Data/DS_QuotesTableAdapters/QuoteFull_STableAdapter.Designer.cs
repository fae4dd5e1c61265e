#pragma warning disable 1591

namespace C2P_Data.DS_QuotesTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class QuoteFull_STableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string Vers, string QuoteType, long CodQuote, int QuoteRev, int IdxQState, string CodClient, string ClientName, string CodItem, string CodItemGroup, string RawMat, decimal UnitWeight, int BatchQty, string CodInco, string TranspZone, string KeyAM, string Note, decimal PriceOff, string CodClientAssoc, string ClientNameAssoc, string ItemDescr, string CodifProfilo, string ClasseMerc, string TipoDies, string CodDiesGroup, global::System.Nullable<decimal> DiamDies, global::System.Nullable<int> HoleNumDies, global::System.Nullable<decimal> DiesPrice_avg, decimal DiesPrice, decimal SamplePrice, decimal DiesPriceClientQuote, global::System.Nullable<decimal> DiesExpLife, global::System.Nullable<decimal> DiesEOLife, decimal DiesTecLife, decimal DiesCommLife, int MonthSalesPrev, global::System.Nullable<bool> DiesByClass, global::System.Nullable<decimal> NumDiesInList, global::System.Nullable<decimal> NumDiesExaust, string CodPlant, string KeyAMIL, global::System.Nullable<decimal> KgTeo, global::System.Nullable<decimal> NumSMED, global::System.Nullable<decimal> QuotaMan, global::System.Nullable<decimal> PRMWeight, global::System.Nullable<decimal> PWeight, global::System.Nullable<decimal> PTare, string LivPackage, string LivPackageDett, decimal RawMatCost, decimal RawMatExtraCost, global::System.Nullable<decimal> RawMatFullCost, string CodPackag, string PkgDesc, global::System.Nullable<decimal> FSR, decimal ProvvCost, decimal EECost, decimal GasCost, decimal DiesCost, decimal PackCost, decimal TranspCost, decimal SellCost01, decimal RefCost01, decimal SellCost04, decimal RefCost04, decimal WSR01_avg, decimal WSR01, decimal MSR01_avg, decimal MSR01, decimal NetProd01_avg, decimal NetProd01, decimal FC4UG01, decimal VC4UG01, decimal OH4UG01, decimal SC4UG01, decimal DSR_avg, global::System.Nullable<decimal> DSR, decimal NetProd04, decimal FC4UG04, decimal VC4UG04, global::System.Nullable<decimal> FVC, decimal Charge, bool valid, int errorScore) {
            if ((Vers == null)) {
                throw new global::System.ArgumentNullException("Vers");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(Vers));
            }
            if ((QuoteType == null)) {
                throw new global::System.ArgumentNullException("QuoteType");
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(QuoteType));
            }
            this.Adapter.InsertCommand.Parameters[2].Value = ((long)(CodQuote));
            this.Adapter.InsertCommand.Parameters[3].Value = ((int)(QuoteRev));
            this.Adapter.InsertCommand.Parameters[4].Value = ((int)(IdxQState));
            if ((CodClient == null)) {
                throw new global::System.ArgumentNullException("CodClient");
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(CodClient));
            }
            if ((ClientName == null)) {
                throw new global::System.ArgumentNullException("ClientName");
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(ClientName));
            }
            if ((CodItem == null)) {
                throw new global::System.ArgumentNullException("CodItem");
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(CodItem));
            }
            if ((CodItemGroup == null)) {
                throw new global::System.ArgumentNullException("CodItemGroup");
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(CodItemGroup));
            }
            if ((RawMat == null)) {
                throw new global::System.ArgumentNullException("RawMat");
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(RawMat));
            }
            this.Adapter.InsertCommand.Parameters[10].Value = ((decimal)(UnitWeight));
            this.Adapter.InsertCommand.Parameters[11].Value = ((int)(BatchQty));
            if ((CodInco == null)) {
                throw new global::System.ArgumentNullException("CodInco");
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(CodInco));
            }
            if ((TranspZone == null)) {
                throw new global::System.ArgumentNullException("TranspZone");
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((string)(TranspZone));
            }
            if ((KeyAM == null)) {
                throw new global::System.ArgumentNullException("KeyAM");
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(KeyAM));
            }
            if ((Note == null)) {
                throw new global::System.ArgumentNullException("Note");
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(Note));
            }
            this.Adapter.InsertCommand.Parameters[16].Value = ((decimal)(PriceOff));
            if ((CodClientAssoc == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(CodClientAssoc));
            }
            if ((ClientNameAssoc == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(ClientNameAssoc));
            }
            if ((ItemDescr == null)) {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((string)(ItemDescr));
            }
            if ((CodifProfilo == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(CodifProfilo));
            }
            if ((ClasseMerc == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(ClasseMerc));
            }
            if ((TipoDies == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(TipoDies));
            }
            if ((CodDiesGroup == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(CodDiesGroup));
            }
            if ((DiamDies.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((decimal)(DiamDies.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((HoleNumDies.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((int)(HoleNumDies.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((DiesPrice_avg.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((decimal)(DiesPrice_avg.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            this.Adapter.InsertCommand.Parameters[27].Value = ((decimal)(DiesPrice));
            this.Adapter.InsertCommand.Parameters[28].Value = ((decimal)(SamplePrice));
            this.Adapter.InsertCommand.Parameters[29].Value = ((decimal)(DiesPriceClientQuote));
            if ((DiesExpLife.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((decimal)(DiesExpLife.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((DiesEOLife.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((decimal)(DiesEOLife.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            this.Adapter.InsertCommand.Parameters[32].Value = ((decimal)(DiesTecLife));
            this.Adapter.InsertCommand.Parameters[33].Value = ((decimal)(DiesCommLife));
            this.Adapter.InsertCommand.Parameters[34].Value = ((int)(MonthSalesPrev));
            if ((DiesByClass.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((bool)(DiesByClass.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((NumDiesInList.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((decimal)(NumDiesInList.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((NumDiesExaust.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((decimal)(NumDiesExaust.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((CodPlant == null)) {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = ((string)(CodPlant));
            }
            if ((KeyAMIL == null)) {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = ((string)(KeyAMIL));
            }
            if ((KgTeo.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((decimal)(KgTeo.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((NumSMED.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((decimal)(NumSMED.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((QuotaMan.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((decimal)(QuotaMan.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((PRMWeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((decimal)(PRMWeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((PWeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((decimal)(PWeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((PTare.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((decimal)(PTare.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((LivPackage == null)) {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(LivPackage));
            }
            if ((LivPackageDett == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(LivPackageDett));
            }
            this.Adapter.InsertCommand.Parameters[48].Value = ((decimal)(RawMatCost));
            this.Adapter.InsertCommand.Parameters[49].Value = ((decimal)(RawMatExtraCost));
            if ((RawMatFullCost.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[50].Value = ((decimal)(RawMatFullCost.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((CodPackag == null)) {
                throw new global::System.ArgumentNullException("CodPackag");
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = ((string)(CodPackag));
            }
            if ((PkgDesc == null)) {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = ((string)(PkgDesc));
            }
            if ((FSR.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[53].Value = ((decimal)(FSR.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            this.Adapter.InsertCommand.Parameters[54].Value = ((decimal)(ProvvCost));
            this.Adapter.InsertCommand.Parameters[55].Value = ((decimal)(EECost));
            this.Adapter.InsertCommand.Parameters[56].Value = ((decimal)(GasCost));
            this.Adapter.InsertCommand.Parameters[57].Value = ((decimal)(DiesCost));
            this.Adapter.InsertCommand.Parameters[58].Value = ((decimal)(PackCost));
            this.Adapter.InsertCommand.Parameters[59].Value = ((decimal)(TranspCost));
            this.Adapter.InsertCommand.Parameters[60].Value = ((decimal)(SellCost01));
            this.Adapter.InsertCommand.Parameters[61].Value = ((decimal)(RefCost01));
            this.Adapter.InsertCommand.Parameters[62].Value = ((decimal)(SellCost04));
            this.Adapter.InsertCommand.Parameters[63].Value = ((decimal)(RefCost04));
            this.Adapter.InsertCommand.Parameters[64].Value = ((decimal)(WSR01_avg));
            this.Adapter.InsertCommand.Parameters[65].Value = ((decimal)(WSR01));
            this.Adapter.InsertCommand.Parameters[66].Value = ((decimal)(MSR01_avg));
            this.Adapter.InsertCommand.Parameters[67].Value = ((decimal)(MSR01));
            this.Adapter.InsertCommand.Parameters[68].Value = ((decimal)(NetProd01_avg));
            this.Adapter.InsertCommand.Parameters[69].Value = ((decimal)(NetProd01));
            this.Adapter.InsertCommand.Parameters[70].Value = ((decimal)(FC4UG01));
            this.Adapter.InsertCommand.Parameters[71].Value = ((decimal)(VC4UG01));
            this.Adapter.InsertCommand.Parameters[72].Value = ((decimal)(OH4UG01));
            this.Adapter.InsertCommand.Parameters[73].Value = ((decimal)(SC4UG01));
            this.Adapter.InsertCommand.Parameters[74].Value = ((decimal)(DSR_avg));
            if ((DSR.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[75].Value = ((decimal)(DSR.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            this.Adapter.InsertCommand.Parameters[76].Value = ((decimal)(NetProd04));
            this.Adapter.InsertCommand.Parameters[77].Value = ((decimal)(FC4UG04));
            this.Adapter.InsertCommand.Parameters[78].Value = ((decimal)(VC4UG04));
            if ((FVC.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[79].Value = ((decimal)(FVC.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            this.Adapter.InsertCommand.Parameters[80].Value = ((decimal)(Charge));
            this.Adapter.InsertCommand.Parameters[81].Value = ((bool)(valid));
            this.Adapter.InsertCommand.Parameters[82].Value = ((int)(errorScore));
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}
#pragma warning restore 1591
