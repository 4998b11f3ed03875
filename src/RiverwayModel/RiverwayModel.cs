/*
 * Plugin entry point: the host calls Initialize on load and Terminate on unload. Initialize loads
 * saved settings from a file beside the assembly, and Terminate saves them. Each of the eight
 * commands forwards straight to a static RiverwayCommands method with no logic of its own.
 */
using System.Reflection;
using System.IO;
using System.Drawing.Drawing2D;

using System.Windows.Forms;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Riverway.Commands;


namespace RiverwayModel
{
	public class RiverwayModel : IExtensionApplication
	{
		#region initialize and terminate
		public void Initialize()
		{
            string currentpath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Built from the assembly's own folder, so the settings path does not depend on the
            // process's working directory.
            string myDLL = System.IO.Path.Combine(currentpath , "a.dll");
            RiverwayCommands.LoadSettings(myDLL , "");		}
		public void Terminate()
		{
		    RiverwayCommands.SaveSettings();
		}
		#endregion

		/// <summary>
		/// Command names are the global names typed at the command line. Renaming one changes what
		/// users must type.
		/// </summary>
		[CommandMethod("DALVEVIK_CALDAZA_BuildRiverwaySurface")]
		public void BuildRiverwaySurface()
		{
            RiverwayCommands.CreateSurfaceSections();
		}

		[CommandMethod("DALVEVIK_CALDAZA_BuildAlignmentViews")]
		public void BuildAlignmentViews()
		{
            RiverwayCommands.CreateAlignmentPages();
		}

		[CommandMethod("DALVEVIK_CALDAZA_BuildProfileViews")]
		public void BuildProfileViews()
		{
            RiverwayCommands.CreateProfileViews();
		}

		/// <summary>
		/// UsePickSet lets the command receive objects that were selected before it started.
		/// </summary>
		[CommandMethod("DALVEVIK_CALDAZA_BuildSectionViews" , CommandFlags.UsePickSet)]
		public void BuildSectionViews()
		{
            RiverwayCommands.CreateSectionSheets();
		}
		
		[CommandMethod("DALVEVIK_CALDAZA_StyleAndLabelTemplates")]
		public void StyleAndLabelTemplates()
		{
            RiverwayCommands.ImportTemplateFile();
		}

		[CommandMethod("DALVEVIK_CALDAZA_ImportFrame")]
		public void ImportFrame()
		{
            RiverwayCommands.SelectFrame();
		}

		[CommandMethod("DALVEVIK_CALDAZA_Login")]
		public void Login()
        {
            RiverwayCommands.ShowLogin();
        }

		[CommandMethod("DALVEVIK_CALDAZA_HECRAS")]
		public void HECRAS()
        {
            RiverwayCommands.LaunchHecProgram();
        }

    }
}
