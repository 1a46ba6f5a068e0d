/*
 * Makes the window its own data-binding source: the constructor points maingrid's DataContext at
 * the window, so XAML bindings read Range, Text, TextReverse, Red and HideRed, and their setters
 * announce changes through OnPropertyChanged. The constructor also adds a disabled checkbox and a
 * styled radio button to the test panel in code. The radio button's click handler compares the new
 * state with checkedValue so that a second click unchecks it. Pressing Escape ends the
 * application.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;


namespace Binding
{
public partial class MainWindow : Window, INotifyPropertyChanged
{
        

        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The delegate is copied to a local before the null check, so a handler removed between
        /// the check and the call cannot cause a null invocation.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            var handler = this.PropertyChanged;
            if(handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        /// <summary>
        /// The People setter raises no PropertyChanged, so bindings only see changes made inside
        /// the collection, not a replaced collection.
        /// </summary>
        ObservableCollection <Person> people;

        public ObservableCollection < Person > People
        {
                get
                {
                        return people;
                }
                set
                {
                        people = value;
                }
        }
        
        /// <summary>
        /// Holds the radio button's checked state as of the end of its previous click.
        /// </summary>
        bool checkedValue = false;
        int range = 0;
        string text = "";
        bool red = false;
        bool hideRed = false;
        
        public MainWindow()
        {
                InitializeComponent();
                // Set after InitializeComponent so that maingrid and its bindings already exist
                // and resolve against this window.
                this.maingrid.DataContext = this;

                var cb = new CheckBox
                {
                        Name = "cb_1",
                        IsEnabled = false,
                };
                test.Children.Add(cb);

                var button = new RadioButton();
                button.Click += radiobutton_Click;

                button.IsChecked = checkedValue;
                // FindResource throws if no resource has this key, and the cast yields null if the
                // resource is not a Style.
                button.Style = this.FindResource("ToggleButton") as Style;
                test.Children.Add(button);
        }



        private void radiobutton_Click (object sender, RoutedEventArgs e)

        {
            var button = (RadioButton)sender;
            System.Console.WriteLine(button.IsChecked.Value + " " + checkedValue);
            // Trace: on the first click WPF checks the button, giving true and false, so it stays
            // checked and checkedValue becomes true. On the second click the button is still
            // checked and checkedValue is true, so it is unchecked and checkedValue returns to
            // false.
            if(button.IsChecked.Value && checkedValue)
            {
                button.IsChecked = false;
            }
            checkedValue = button.IsChecked.Value;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
                if (e.Key == Key.Escape)
                {
                        Application.Current.Shutdown();
                }
        }

        public int Range
        {
                get
                {
                        return range;
                }
                set
                {
                        // Notifies only on a real change, so setting the same value again raises
                        // no event.
                        if(range != value)
                        {
                                range = value;
                                OnPropertyChanged("Range");
                        }
                }

        }
        
        public string Text
        {
                get
                {
                        return text;
                }
                set
                {
                        // Raises TextReverse too, because that property is derived from text and
                        // has no setter of its own.
                        text = value;
                        OnPropertyChanged("Text");
                        OnPropertyChanged("TextReverse");
                }

        }       

        public string TextReverse
        {
                get
                {
                        // Reverses char by char, for example "abc" becomes "cba".
                        char[] chars = text.ToCharArray();
                        System.Array.Reverse(chars);
                        return new string(chars);
                }

        }
        private void EnableCheckboxes_Checked (object sender, RoutedEventArgs e)
        {
                // OfType skips the radio button and changes every CheckBox in test, including
                // cb_1, to match the EnableCheckboxes state.
                foreach(var box in test.Children.OfType<CheckBox>())
                {
                        box.IsEnabled = EnableCheckboxes.IsChecked.Value;
                }
        }

        public bool Red
        {
                get
                {
                        return red;
                }
                set
                {
                        if(red != value)
                        {
                                red = value;
                                OnPropertyChanged("Red");

                        }

                }
        }

        public bool HideRed
        {
                get
                {
                        return hideRed;
                }
                set
                {
                        if(hideRed != value)
                        {
                                hideRed = value;
                                OnPropertyChanged("HideRed");
                        }
                }
        }

        private void button_1_Click (object sender, RoutedEventArgs e)
        {
                System.Console.WriteLine(e);
                System.Console.WriteLine("checked: " + button_1.IsChecked);
        }


}

    /// <summary>
    /// Plain data holder whose properties raise no change notifications.
    /// </summary>
    public class Person
    {

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string hometown { get; set; }
    }

 }
