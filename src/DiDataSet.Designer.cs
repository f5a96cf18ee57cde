namespace VallaZo {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class DiDataSet : global::System.Data.DataSet {
		private global::System.Data.DataTable m_CalibPoint = new global::System.Data.DataTable("CalibPoint");

        private global::System.Data.DataTable m_ConvertTab = new global::System.Data.DataTable("ConvertTab");

        private global::System.Data.DataTable m_ConvertPoint = new global::System.Data.DataTable("ConvertPoint");

        public DiDataSet() {
			
			//CalI mm pix
			global::System.Data.DataColumn cc_CalibPoint_mm = new global::System.Data.DataColumn("mm", typeof(global::System.Single));
			global::System.Data.DataColumn cc_CalibPoint_pix = new global::System.Data.DataColumn("pix", typeof(global::System.Single));
			this.m_CalibPoint.Columns.Add(cc_CalibPoint_mm);
			this.m_CalibPoint.Columns.Add(cc_CalibPoint_pix);
			
			//Conversioni 
			global::System.Data.DataColumn cc_ConvertTab_cID = new global::System.Data.DataColumn("cID", typeof(global::System.Int32));
			global::System.Data.DataColumn cc_ConvertTab_tipo = new global::System.Data.DataColumn("tipo", typeof(global::System.Int32));
			global::System.Data.DataColumn cc_ConvertTab_nome = new global::System.Data.DataColumn("nome", typeof(global::System.String));
			global::System.Data.DataColumn cc_ConvertTab_unita = new global::System.Data.DataColumn("unita", typeof(global::System.String));
			this.m_ConvertTab.Columns.Add(cc_ConvertTab_cID);
			this.m_ConvertTab.Columns.Add(cc_ConvertTab_tipo);
			this.m_ConvertTab.Columns.Add(cc_ConvertTab_nome);
			this.m_ConvertTab.Columns.Add(cc_ConvertTab_unita);
			
			global::System.Data.DataColumn cc_ConvertPoint_cID = new global::System.Data.DataColumn("cID", typeof(global::System.Int32));
			global::System.Data.DataColumn cc_ConvertPoint_mm_hb = new global::System.Data.DataColumn("mm_hb", typeof(global::System.Single));
			global::System.Data.DataColumn cc_ConvertPoint_outVal = new global::System.Data.DataColumn("outVal", typeof(global::System.Single));
			
			this.m_ConvertPoint.Columns.Add(cc_ConvertPoint_cID);
			this.m_ConvertPoint.Columns.Add(cc_ConvertPoint_mm_hb);
			this.m_ConvertPoint.Columns.Add(cc_ConvertPoint_outVal);
			
			

			this.Tables.Add(this.m_CalibPoint);
			this.Tables.Add(this.m_ConvertTab);
			this.Tables.Add(this.m_ConvertPoint);

			global::System.Data.DataRelation cc_Convert_relation = new global::System.Data.DataRelation("Convert", cc_ConvertTab_cID, cc_ConvertPoint_cID);
			this.Relations.Add(cc_Convert_relation);

        }

        /// <summary>
        ///  inizializza con i dati della CEP la tabella mm e pix per il dialog Cal.
        /// </summary>
        public void PopolaDataSet_Calibrazione() {
            int cc_c1;
            global::System.Data.DataRow cc_row1;

            this.m_CalibPoint.Clear();

            for (cc_c1 = 0; (cc_c1 < Globs.g_NCALIB_POINTS); cc_c1++) {
                cc_row1 = this.m_CalibPoint.NewRow();
                cc_row1["pix"] = Globs.g_Parms.TabCalib.CPunto_pix(cc_c1);
                cc_row1["mm"] = Globs.g_Parms.TabCalib.CPunto_mm(cc_c1);
                this.m_CalibPoint.Rows.Add(cc_row1);
            }
        }
        
        /// <summary>
        ///  inizializza con i dati della CEP la tabella mm e outVal per il dialog Conv.
        /// </summary>
        public void PopolaDataSet_Conversione() {
            int cc_i_t, cc_i_pt;
            global::System.Data.DataRow cc_row_t;
            global::System.Data.DataRow cc_row_pt;

			this.m_ConvertPoint.Clear();
			this.m_ConvertTab.Clear();
			
			for (cc_i_t = 0; cc_i_t < Globs.g_NCONVERT_TABLES; cc_i_t++)
			{
				cc_row_t = this.m_ConvertTab.NewRow();
				cc_row_t["cID"] = cc_i_t;
				cc_row_t["tipo"] = Globs.g_Parms.TabConvert[cc_i_t].TipoStringa;
				cc_row_t["nome"] = Globs.g_Parms.TabConvert[cc_i_t].NomeStringa;
				cc_row_t["unita"] = Globs.g_Parms.TabConvert[cc_i_t].UnitaStringa;
				this.m_ConvertTab.Rows.Add(cc_row_t);
			}

			for (cc_i_t = 0; cc_i_t < Globs.g_NCONVERT_TABLES; cc_i_t++)
			{ 
				for (cc_i_pt = 0; cc_i_pt < Globs.g_NCONVERT_POINTS; cc_i_pt++)
				{
					cc_row_pt = this.m_ConvertPoint.NewRow();
					cc_row_pt["cID"] = cc_i_t;
					cc_row_pt["mm_hb"] = Globs.g_Parms.TabConvert[cc_i_t].CPunto_mm_hb(cc_i_pt);
					cc_row_pt["outVal"] = Globs.g_Parms.TabConvert[cc_i_t].CPunto_outVal(cc_i_pt);
					this.m_ConvertPoint.Rows.Add(cc_row_pt);
				}
			}
		}
		
		
		/// <summary>
        ///  Popolamento con valori nulli
		/// </summary>
        public void Popola_DataSetVuoto() {
            int cc_c1;
            global::System.Data.DataRow cc_row1;
            this.m_CalibPoint.Clear();
            for (cc_c1 = 0; (cc_c1 < Globs.g_NCALIB_POINTS); cc_c1++) {
                cc_row1 = this.m_CalibPoint.NewRow();
                cc_row1["pix"] = 0f;
                cc_row1["mm"] = 0f;
                this.m_CalibPoint.Rows.Add(cc_row1);
            }

			global::System.Data.DataRow cc_row_t;
            int cc_i_t, cc_i_pt;
            global::System.Data.DataRow cc_row_pt;

			this.m_ConvertPoint.Clear();
			this.m_ConvertTab.Clear();
			
			for (cc_i_t = 0; cc_i_t < Globs.g_NCONVERT_TABLES; cc_i_t++)
			{
				cc_row_t = this.m_ConvertTab.NewRow();
				cc_row_t["cID"] = cc_i_t;
				cc_row_t["tipo"] = 0;
				cc_row_t["nome"] = "";
				cc_row_t["unita"] = "";
				this.m_ConvertTab.Rows.Add(cc_row_t);
			}

			for (cc_i_t = 0; cc_i_t < Globs.g_NCONVERT_TABLES; cc_i_t++)
			{ 
				for (cc_i_pt = 0; cc_i_pt < Globs.g_NCONVERT_POINTS; cc_i_pt++)
				{
					cc_row_pt = this.m_ConvertPoint.NewRow();
					cc_row_pt["cID"] = cc_i_t;
					cc_row_pt["mm_hb"] = 0f;
					cc_row_pt["outVal"] = 0f;
					this.m_ConvertPoint.Rows.Add(cc_row_pt);
				}
			}
		}
    }
}
