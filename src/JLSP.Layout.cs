/*
 * Builds the page in code: seven auto-height rows hold the counter, question, three answers and
 * two handler-wired buttons.
 */
namespace quaderia;

public partial class JLSP : ContentPage
{
    static int Qcount = 23;

    Label CountCtrl, lblQuestion;
    RadioButton OptAns1, OptAns2, OptAns3;
    Button cmdNext, cmdAboutProfiler;

    private void InitializeComponent()
    {
        Title = "JLSP";
        Shell.SetForegroundColor(this, Colors.AntiqueWhite);
        Shell.SetBackgroundColor(this, Colors.DarkGreen);

        // Title bar shown by the shell
        var titleLabel = new Label
        {
            Text = "🧩 Junior Learning Style Profiler...",
            FontFamily = "Strande2",
            TextColor = Colors.AliceBlue,
            VerticalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.Center,
            HeightRequest = 50,
            FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
            FontAttributes = FontAttributes.Bold
        };
        var titleView = new HorizontalStackLayout
        {
            VerticalOptions = LayoutOptions.Fill,
            BackgroundColor = Colors.DarkGreen
        };
        titleView.Children.Add(titleLabel);
        Shell.SetTitleView(this, titleView);

        var grid = new Grid
        {
            Padding = new Thickness(10, 20),
            BackgroundColor = Colors.Lavender
        };
        for (int row = 0; row < 7; row++)
        {
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });

        CountCtrl = new Label
        {
            StyleId = "CountCtrl",
            FontAttributes = FontAttributes.Bold,
            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
            Text = "1",
            TextColor = Colors.DarkSlateBlue,
            Margin = new Thickness(0, 10, 0, 10)
        };
        grid.Add(CountCtrl, 1, 0);

        lblQuestion = new Label
        {
            StyleId = "lblQuestion",
            FontAttributes = FontAttributes.Bold,
            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
            Text = "[xQuestion]",
            TextColor = Colors.DarkSlateBlue,
            Margin = new Thickness(0, 10, 0, 10)
        };
        grid.Add(lblQuestion, 1, 1);

        OptAns1 = new RadioButton
        {
            StyleId = "OptAns1",
            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(RadioButton)),
            FontAttributes = FontAttributes.Bold,
            Content = "[A]",
            TextColor = Colors.Black,
            Margin = new Thickness(0, 10, 0, 10)
        };
        OptAns1.CheckedChanged += CheckedChangeda;
        grid.Add(OptAns1, 1, 2);

        OptAns2 = new RadioButton
        {
            StyleId = "OptAns2",
            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(RadioButton)),
            FontAttributes = FontAttributes.Bold,
            Content = "[B]",
            TextColor = Colors.Black,
            Margin = new Thickness(0, 10, 0, 10)
        };
        OptAns2.CheckedChanged += CheckedChangedb;
        grid.Add(OptAns2, 1, 3);

        OptAns3 = new RadioButton
        {
            StyleId = "OptAns3",
            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(RadioButton)),
            FontAttributes = FontAttributes.Bold,
            Content = "[C]",
            TextColor = Colors.Black,
            Margin = new Thickness(0, 10, 0, 10)
        };
        OptAns3.CheckedChanged += CheckedChangedc;
        grid.Add(OptAns3, 1, 4);

        cmdNext = new Button
        {
            StyleId = "cmdNext",
            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button)),
            FontAttributes = FontAttributes.Bold,
            Text = "Next",
            BackgroundColor = Color.FromArgb("#5DADE2"),
            TextColor = Colors.White,
            CornerRadius = 10,
            Padding = new Thickness(10),
            Margin = new Thickness(10)
        };
        cmdNext.Clicked += NxtQ;
        grid.Add(cmdNext, 1, 5);

        cmdAboutProfiler = new Button
        {
            StyleId = "cmdAboutProfiler",
            FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button)),
            FontAttributes = FontAttributes.Bold,
            Text = "About this profiler",
            BackgroundColor = Color.FromArgb("#5DADE2"),
            TextColor = Colors.White,
            CornerRadius = 10,
            Padding = new Thickness(10),
            Margin = new Thickness(10)
        };
        cmdAboutProfiler.Clicked += cmdAboutProf;
        grid.Add(cmdAboutProfiler, 1, 6);

        Content = new ScrollView { Content = grid };
    }
}
