using System.Windows;

namespace Testprogramm
{
	public partial class App : Application
	{
	}
}
