/*
 * Gives the Crystal Reports caching layer a factory and fixed cache settings for the rptVenta
 * report. Each CreateReport call returns a new rptVenta that carries this component's Site.
 * Caching is enabled, database logon info is not shared, and the timeout is the common default.
 */
using System;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace Telnevo.Reportes
{
	[global::System.Drawing.ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
	public class CachedrptVenta : global::System.ComponentModel.Component, ICachedReport
	{
	    public CachedrptVenta()
		{
		}
	    [global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	    public virtual bool IsCacheable
	    {
	    	get
	    	{
				// The setter is empty, so any assigned value is dropped and this stays true.
				return true;
	    	}
	    	set{}
	    }

	    [global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	    public virtual bool ShareDBLogonInfo
	    {
	    	get
	    	{
				// Setting this property has no effect, so logon info is never reported as shared.
				return false;
	    	}
	    	set{}
	    }

	    [global::System.ComponentModel.Browsable(false), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	    public virtual System.TimeSpan CacheTimeOut
	    {
	    	get
	    	{
				return CachedReportConstants.DEFAULT_TIMEOUT;
	    	}
	    	set{}
	    }

		public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			rptVenta rptH = new rptVenta();
			// Copying Site gives the new report this wrapper's component site.
			rptH.Site = this.Site;

			return rptH;
		}
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The request is not read, and the key is always null.
			string key = null;

			return key;
		}
	}
}
