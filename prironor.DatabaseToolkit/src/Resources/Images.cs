using System.Drawing;
using System.Reflection;


namespace prironor.DatabaseToolkit.Resources
{
	public class Images
	{
		#region Private Static Properties

		private static string NameSpace => typeof(Images).Namespace;

		/// <summary>
		/// The assembly that contains this type.
		/// </summary>
		private static Assembly ImageAssembly => typeof(Images).Assembly;

		#endregion

		#region Private Static Methods

		/// <summary>
		/// Returns null when no embedded resource matches, e.g. "X.png" looks up
		/// "prironor.DatabaseToolkit.Resources.Images.X.png".
		/// </summary>
		private static Image GetImage(string imageName)
		{
			var stream = ImageAssembly.GetManifestResourceStream(NameSpace + ".Images." + imageName);

			return stream != null ? Image.FromStream(stream) : null;
		}

		#endregion
	}
}
