/*
 * A disposable control that owns a named document and can save it.
 */
using System;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;

namespace Sellezo.PyroSmart.Gui.Base
{
	public interface IControl : IDisposable
	{
		IPyroSmartBO Document{ get;}
		
		String Name { get; set; }
		void Save( String file_name );
		void Save();
	}
}
