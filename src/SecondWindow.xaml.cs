/*
 * Each SecondWindow subscribes to one serial port shared by all instances, opening it if needed,
 * and turns its text box green when bytes arrive. The refresh button resets the box, and the last
 * window closed through its button closes the port.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Windows;
using System.Windows.Media;

namespace Testprogramm
{
	public partial class SecondWindow : Window
	{

        /// <summary>
        /// Static, so every SecondWindow shares one port object and its open state.
        /// </summary>
        static SerialPort serialPort = new SerialPort("COM8", 9600, Parity.Even, 8, StopBits.One);
	public SecondWindow()
	{
		this.InitializeComponent();
		serialPort.DataReceived += SerialPortDataReceived;
		// Unsubscribing on close stops a closed window from getting further data events.
		this.Closed += (s, e) => serialPort.DataReceived -= SerialPortDataReceived;
        if (!serialPort.IsOpen)
        {
            serialPort.Open();
        }
	}

        void ButtonRefreshClick(object sender, RoutedEventArgs e)
        {
            this.textBox1.Background = Brushes.White;
            this.textBox1.Text = "";
        }

        void ButtonBeendenClick(object sender, RoutedEventArgs e)
        {
            // The port is shared, so it is closed only with the last open SecondWindow.
            if (serialPort.IsOpen && !Application.Current.Windows.OfType<SecondWindow>().Any(w => w != this))
                serialPort.Close();
            this.Close();

        }

        void SerialPortDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived is raised on a non-UI thread, so the text box is changed through the
            // dispatcher.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (serialPort.IsOpen && serialPort.BytesToRead > 0)
                {
                    textBox1.Background = Brushes.Lime;
                    textBox1.Text = "Daten Empfangen";
                    serialPort.DiscardInBuffer();
                }
            }));
            
            
        }

	}
}
