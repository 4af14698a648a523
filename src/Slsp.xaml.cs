/*
 * Runs a multiple-choice questionnaire one question at a time. Each question and its three options
 * are read from a packaged text file, and the question is found by the number held in the counter
 * control. The three option handlers store a letter for the current question and enable Next. Next
 * advances the counter and reloads the page. When the counter reaches Qcount, the answers are
 * passed to the shared scoring step.
 */
using Microsoft.Maui.Storage;

namespace quaderia;

public partial class Slsp : ContentPage
{
    /// <summary>
    /// Packaged question file. Each question is a line containing "qN=" followed by three option
    /// lines, and every line's text comes after its first "=".
    /// </summary>
    readonly string DataFile = "slsp.txt";
    readonly string KeyFile = "slspscoring.txt";
    /// <summary>
    /// Answers indexed by counter value, each holding "a", "b" or "c". A slot stays null until an
    /// option is picked for that question.
    /// </summary>
    readonly string[] Antw = new string[Qcount];
     
    public string AllResults;
 
    public string gaanN = "";
    public string iolinez = "";  

    public Slsp()
    {
        InitializeComponent();
        // Shows the question matching the counter's initial text.
        ReadData();
    }

    public async void cmdAboutProf(object sender, EventArgs args)
    {

        await DisplayAlert("About this profiler", "\t\t\t\t\tLEARNING STYLE PROFILE\r\n\r\nThe way each person prefers to learn is called his/her learning style. It is simply the method by which he/she learns best. Research has shown that students do learn differently. Most learners have one dominant or preferred style of learning.  \r\n\r\nThe idea of individualized learning styles originated in the 1970s and has gained popularity in recent years. Extensive research has been conducted, especially in the USA, on various learning styles.  A number of learning style models has been identified.  Some of these models include the Myers Briggs Type Indicator (MBTI), Howard Gardner's Multiple  Intelligence Model, Kolb's Learning Style, Jackson's Learning Style Profiler, Dunn and Dunn Model, NC State University Index of Learning Style, the VAK Model and many others.\r\n\r\nThe profiling of your learning style will help to identify your dominant or preferred learning style. Such identification and the boosting of the less dominant learning styles can have numerous benefits for you, as a learner, when it comes to studying. The benefits are increased if teachers or facilitators adapt their teaching methods to best fit your learning style.\r\n\r\nIf you, as a student, know and understand your learning style, you can tap its hidden powers to give yourself a significant advantage in your studies. Your new-found insight into your learning style and the adoption of recommendations made in this learning style profiler (especially the acquisition of study skills) can make you a more effective learner and can thus have a positive impact on your academic results.  In fact, your insight into your learning style can even play a role in your choice of career and in your accomplishments at work.  \r\n\r\nThe Study Centre has opted to use the VAK model which is widely used in the schools in the USA.  This profiler maintains that we use our senses of sight (Visual), hearing (Auditory) and touch (Kinesthetic) to receive and recall information. The VAK Learning Style Profiler is a simple yet quite accurate tool in ascertaining one's learning style.  Our VAK Learning Style Profiler will: \r\n\r\n   * help you identify your natural learning style, i.e. how you prefer to learn\r\n   * provide a summary of your preferred or dominant learning style\r\n   * suggest ways in which you can reinforce your preferred learning style and boost the less dominant learning styles\r\n   * provide suggested strategies to complement your revealed learning style\r\n   * recommend the overall actions that you need to take to sharpen your learning skills \r\n   * enlighten your teacher/facilitator regarding your preferred learning style and enable him/her to accommodate your learning style in his/her teaching methodology\r\n\r\nThe Senior LSP (for grade 8 to post-matric learners) consists of 32 questions while the Junior LSP (for grades 4 to 7) consists of 22 questions.  Either questionnaire should take no more than 10 to 15 minutes to complete.  Each completed questionnaire will be immediately scored by the programme and the results will identify your preferred or dominant learning style and will make recommendations to improve your learning ability.\r\n\r\n\r\n     Brightpath Study Foundation\r\n", "Close");
    }
    /// <summary>
    /// Starts ReadLines without awaiting it, so callers carry on before the controls are filled.
    /// </summary>
    public async void ReadData()
    {
        {
            ReadLines(DataFile);
        }
    }

    /// <summary>
    /// Rescans the file from its start on every call and stops at the first line containing the
    /// current key. The returned string is never assigned, so the result is always empty.
    /// </summary>
    public async Task<string> ReadLines(string DataFile)
    {
        string AllOfTexts = "";
        try
        {
            using var stream = await FileSystem.Current.OpenAppPackageFileAsync(DataFile);
            using var reader = new StreamReader(stream);

            bool keepReading = true;
            while (keepReading == true)
            {

                // The key is rebuilt for each line from the counter. For example, counter "7"
                // gives "q7=".
                string line = reader.ReadLine();
                string questionKey = "q" + CountCtrl.Text + "=";
             
                if (line.Contains(questionKey))
                {
                   
                    // Only the first "=" is skipped, so any later "=" stays in the displayed text.
                    // For example, "q7=Do you=?" shows "Do you=?".
                    int index = line.IndexOf("=", 0) + 1;
                    lblQuestion.Text = line.Substring(index);

                    // The three option lines must directly follow the question line. A shorter
                    // file makes ReadLine return null, and the exception is caught below.
                    line = reader.ReadLine();
                    index = line.IndexOf("=", 0) + 1;
                    OptAns1.Content = line.Substring(index);

                    line = reader.ReadLine();
                    index = line.IndexOf("=", 0) + 1;
                    OptAns2.Content = line.Substring(index);

                    line = reader.ReadLine();
                    index = line.IndexOf("=", 0) + 1;
                    OptAns3.Content = line.Substring(index);

                 
                    keepReading = false;
                }
                // This end check runs for every line read, including lines before the match. So
                // once the counter equals Qcount, scoring starts on the first line.
                int qCnt;
                qCnt = int.Parse(CountCtrl.Text);
                // When the counter equals Qcount, the counter is stepped back by one and Next is
                // disabled before the results are calculated. The reader is closed first so the
                // file is released before the results step runs, and the loop ends.
                if (qCnt == Qcount)
                {
                    qCnt = int.Parse(CountCtrl.Text);
                    CountCtrl.Text = (qCnt - 1).ToString();
                    cmdNext.IsEnabled = false;
                    cmdNext.Text = "_calculating result, please wait";
                    cmdNext.IsEnabled = false;
                   
                    reader.Close();
                    CalcResults();
                    keepReading = false;
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure while reading, such as a missing file or a line with no match, is
            // written to the console and shown in an alert. The controls keep their previous text.
            Console.WriteLine(ex.Message);
            await DisplayAlert("Error", $"Error in ReadLines: {ex.Message}", "OK");
        }

        return AllOfTexts;
    }


    /// <summary>
    /// Next handler. The counter is advanced before ReadData so that the lookup uses the new
    /// number. Next is left disabled until an option handler enables it again.
    /// </summary>
    public void NxtQ(object sender, EventArgs args)
    {

        cmdNext.IsEnabled = false;
        int qCnt;
       
        qCnt = int.Parse(CountCtrl.Text);


        

        // For example, "5" becomes "6". The comparison below still uses the old value, 5.
        CountCtrl.Text = (qCnt + 1).ToString();

        if (qCnt <= Qcount)
        {
            // Clears the previous choice so that the next question starts with no option selected.
            OptAns1.IsChecked = false;
            OptAns2.IsChecked = false;
            OptAns3.IsChecked = false;
            ReadData();
            // Sets the Next colour back from navy, the colour the option handlers set when Next
            // becomes usable.
            cmdNext.BackgroundColor = Color.FromArgb("#5DADE2");
        }
        else
        {
            // Reached only when the old counter is already above Qcount.
            CalcResults();
        }

        cmdNext.IsEnabled = false;
    }
    /// <summary>
    /// Scores the answers against the key file and replaces this page with the result page.
    /// </summary>
    public Task CalcResults() => LearningStyleProfile.ShowResultAsync(this, KeyFile, Antw, "Senior Learning Style Profiler");

    /// <summary>
    /// Option handlers, one for each letter. Choosing a different option overwrites the slot, so
    /// the last pick for a question is the one kept.
    /// </summary>
    void CheckedChangeda(object sender, CheckedChangedEventArgs e)
    {
        int q = int.Parse(CountCtrl.Text);
        // Only this handler checks the upper bound. A counter above Qcount is ignored here instead
        // of indexing past the array.
        if (q <= Qcount)
        {
            // Counter value Qcount is stored under index Qcount - 1, so the last answer goes into
            // the last slot.
            if (q == Qcount) { q = Qcount - 1; }
            Antw[q] = "a";
            cmdNext.BackgroundColor = Colors.Navy;
            cmdNext.IsEnabled = true;
        }
        
    }
    void CheckedChangedb(object sender, CheckedChangedEventArgs e)
    {
        int q = int.Parse(CountCtrl.Text);
        // Counter value Qcount is folded to Qcount - 1 here as in the first option handler.
        if (q == Qcount) { q = Qcount - 1; }
        // Records "b" for the current question and makes Next usable.
        Antw[q] = "b";
        cmdNext.BackgroundColor = Colors.Navy;
        cmdNext.IsEnabled = true;
    }
    void CheckedChangedc(object sender, CheckedChangedEventArgs e)
    {
        int q = int.Parse(CountCtrl.Text);
        if (q == Qcount) { q = Qcount - 1; }
        // Records "c" for the current question in the same way.
        Antw[q] = "c";
        cmdNext.BackgroundColor = Colors.Navy;
        cmdNext.IsEnabled = true;
    }
}
