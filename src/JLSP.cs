/*
 * Runs a multiple-choice questionnaire page. Each question and its three options are read from a
 * bundled text file, the chosen letter for each question is stored in an array, and at the end the
 * answers are passed on for scoring and a result page. The number in CountCtrl is the shared
 * state. ReadLines uses it to find the matching question line, the option handlers use it as the
 * index into Antw, and NxtQ adds one to it before loading the next question. Next stays disabled
 * until an option is picked, and once the counter reaches Qcount no more questions are loaded and
 * CalcResults is called.
 */
namespace quaderia
{ 
    public partial class JLSP : ContentPage
    {	
      public string AllResults;
      /// <summary>
      /// DataFile holds the question and option lines that ReadLines reads, and KeyFile is handed
      /// unread to the scoring call in CalcResults.
      /// </summary>
      string DataFile = "jlsp.txt"; string KeyFile = "jlspscoring.txt";
      /// <summary>
      /// Antw holds one letter ("a", "b" or "c") per question and has length Qcount, so every index
      /// written to it must stay below Qcount.
      /// </summary>
      string[] Antw = new string[Qcount]; public string gaanN = ""; public string iolinez = "";
     /// <summary>
     /// Shows the fixed description of the profiler in a single alert with a Close button, and
     /// changes nothing on the page.
     /// </summary>
     public async void cmdAboutProf(object sender, EventArgs args)
      {await DisplayAlert("About this profiler", "\t\t\t\t\tLEARNING STYLE PROFILE\r\n\r\nThe way each person prefers to learn is called his/her learning style. It is simply the method by which he/she learns best. Research has shown that students do learn differently. Most learners have one dominant or preferred style of learning.  \r\n\r\nThe idea of individualized learning styles originated in the 1970s and has gained popularity in recent years. Extensive research has been conducted, especially in the USA, on various learning styles.  A number of learning style models has been identified.  Some of these models include the Myers Briggs Type Indicator (MBTI), Howard Gardner's Multiple  Intelligence Model, Kolb's Learning Style, Jackson's Learning Style Profiler, Dunn and Dunn Model, NC State University Index of Learning Style, the VAK Model and many others.\r\n\r\nThe profiling of your learning style will help to identify your dominant or preferred learning style. Such identification and the boosting of the less dominant learning styles can have numerous benefits for you, as a learner, when it comes to studying. The benefits are increased if teachers or facilitators adapt their teaching methods to best fit your learning style.\r\n\r\nIf you, as a student, know and understand your learning style, you can tap its hidden powers to give yourself a significant advantage in your studies. Your new-found insight into your learning style and the adoption of recommendations made in this learning style profiler (especially the acquisition of study skills) can make you a more effective learner and can thus have a positive impact on your academic results.  In fact, your insight into your learning style can even play a role in your choice of career and in your accomplishments at work.  \r\n\r\nThe Study Centre has opted to use the VAK model which is widely used in the schools in the USA.  This profiler maintains that we use our senses of sight (Visual), hearing (Auditory) and touch (Kinesthetic) to receive and recall information. The VAK Learning Style Profiler is a simple yet quite accurate tool in ascertaining one's learning style.  Our VAK Learning Style Profiler will: \r\n\r\n   * help you identify your natural learning style, i.e. how you prefer to learn\r\n   * provide a summary of your preferred or dominant learning style\r\n   * suggest ways in which you can reinforce your preferred learning style and boost the less dominant learning styles\r\n   * provide suggested strategies to complement your revealed learning style\r\n   * recommend the overall actions that you need to take to sharpen your learning skills \r\n   * enlighten your teacher/facilitator regarding your preferred learning style and enable him/her to accommodate your learning style in his/her teaching methodology\r\n\r\nThe Senior LSP (for grade 8 to post-matric learners) consists of 32 questions while the Junior LSP (for grades 4 to 7) consists of 22 questions.  Either questionnaire should take no more than 10 to 15 minutes to complete.  Each completed questionnaire will be immediately scored by the programme and the results will identify your preferred or dominant learning style and will make recommendations to improve your learning ability.\r\n\r\n\r\n     Bright Path Learning Initiative\r\n", "Close");}
     public JLSP()
		{
			// InitializeComponent must run first, because ReadLines reads CountCtrl and writes to
			// the question label and option controls.
			InitializeComponent();
            ReadData();
        }
        /// <summary>
        /// Calls ReadLines without awaiting it, so callers return before the question is on screen.
        /// Errors are handled inside ReadLines.
        /// </summary>
        public async void ReadData()
        {   ReadLines(DataFile);
        }
        /// <summary>
        /// Scans the bundled file line by line until it finds the question for the current counter.
        /// That line and the next three are shown as the question and its three options. Any
        /// exception is written to the console and shown in an alert, and the returned string is
        /// always empty.
        /// </summary>
        public async Task<string> ReadLines(string DataFile)
        {   string AllOfTexts = ""; int f1; bool keepReading;
            //For StreamReader to read, it needs a input stream
            //To input stream, we need OpenAppPackageFileAsync
            try
            {	using (var stream = await FileSystem.Current.OpenAppPackageFileAsync(DataFile))
                { using (var reader = new StreamReader(stream))
                    {	keepReading = true;
                        // The loop ends when the question key is found, so every line before it is
                        // read and skipped, or when the counter is past the last question.
                        while (keepReading)
                        {   string line = reader.ReadLine();
                            // The key is built from the counter text, so a counter of "7" looks
                            // for "q7=".
                            string questionKey = "q" + CountCtrl.Text + "=";
                           	if (line.Contains(questionKey))
                            {	int index = line.IndexOf("=", 0) + 1;
                                lblQuestion.Text = line.Substring(index);
                                // Each option line is also cut after its first '='. A line with no
                                // '=' gives IndexOf -1, which plus one is 0, so the whole line is
                                // shown.
                                line = reader.ReadLine(); index = line.IndexOf("=", 0) + 1;
                                OptAns1.Content = line.Substring(index);
                                line = reader.ReadLine(); index = line.IndexOf("=", 0) + 1;  
                                OptAns2.Content = line.Substring(index);
                                line = reader.ReadLine(); index = line.IndexOf("=", 0) + 1;
                                OptAns3.Content = line.Substring(index);
                                keepReading = false;
                            }
                            // This check runs after every line read, not only after the question
                            // is found. When the counter already equals Qcount, the loop therefore
                            // ends on its first pass.
                            f1 = int.Parse(CountCtrl.Text);
                            // When the counter reaches Qcount, it is stepped back by one, Next is
                            // disabled and relabelled, the reader is closed, the results are
                            // calculated and the loop ends.
                            if (f1 == Qcount)
                            {	f1 = int.Parse(CountCtrl.Text);
                                // Leaves the counter at Qcount - 1 after the last question is
                                // reached.
                                CountCtrl.Text = (f1-1).ToString();
                                cmdNext.IsEnabled = false;
                                cmdNext.Text = "_calculating result, please wait";
                                cmdNext.IsEnabled = false;
                                // CalcResults is started but not awaited, so the method goes on to
                                // return while the scoring and page change continue.
                                reader.Close(); CalcResults(); keepReading = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {   Console.WriteLine(ex.Message);
                await DisplayAlert("Error", $"Error in ReadLines: {ex.Message}", "OK");
            }
            // If the question key never matches, ReadLine eventually returns null and the Contains
            // call throws, which sends control to the catch block above.
            return AllOfTexts;
        }
        /// <summary>
        /// Scores the answers against the key file and replaces this page with the result page.
        /// </summary>
        public Task CalcResults() => LearningStyleProfile.ShowResultAsync(this, KeyFile, Antw, "Junior Learning Style Profiler");
        public void NxtQ(object sender, EventArgs args)
        {   cmdNext.IsEnabled = false;
            // num is the counter value before the increment, and it is this old value that the
            // test below compares with Qcount.
            int num = int.Parse(CountCtrl.Text);
            CountCtrl.Text = (num + 1).ToString();	
            // For example, with the counter at Qcount - 1 the new value is Qcount, so ReadData
            // runs and ReadLines then takes the result path. Only an old value above Qcount calls
            // CalcResults directly.
            if (num <= Qcount)
            {	OptAns1.IsChecked = false; OptAns2.IsChecked = false; OptAns3.IsChecked = false;
                ReadData();
                cmdNext.BackgroundColor = Color.FromArgb("#5DADE2");
            }
            else
            {	CalcResults();}
            // Turning Next off again after the options are cleared keeps it disabled until the
            // user chooses. This holds even if clearing an option fired a handler that turned Next
            // back on.
            cmdNext.IsEnabled = false;
        }
        /// <summary>
        /// The handlers do not look at e.Value, so the letter stored for a question comes from
        /// whichever handler ran last.
        /// </summary>
        void CheckedChangeda(object sender, CheckedChangedEventArgs e)
        {   int f1 = int.Parse(CountCtrl.Text);
            // Option a is recorded only while the counter is at most Qcount.
            if (f1 <= Qcount)
            {   if (f1 == Qcount) { Antw[Qcount - 1] = "a"; } else { Antw[f1] = "a";}
                cmdNext.BackgroundColor = Colors.Navy;
                // Picking an option is the only step in this page that enables Next.
                cmdNext.IsEnabled = true;
            }
        }
        void CheckedChangedb(object sender, CheckedChangedEventArgs e)
        {   int f1 = int.Parse(CountCtrl.Text);
            // Uses the same counter-to-index mapping as option a, but with no upper bound on the
            // counter.
            if (f1 == Qcount) { Antw[Qcount - 1] = "b"; } else { Antw[f1] = "b";}
            cmdNext.BackgroundColor = Colors.Navy;
            cmdNext.IsEnabled = true;
        }
        void CheckedChangedc(object sender, CheckedChangedEventArgs e)
        {   int f1 = int.Parse(CountCtrl.Text);
            // Same mapping as options a and b. The Navy colour marks Next as ready, and NxtQ sets
            // it back to light blue after loading a question.
            if (f1 == Qcount) { Antw[Qcount - 1] = "c"; } else { Antw[f1] = "c"; }
            cmdNext.BackgroundColor = Colors.Navy;
            cmdNext.IsEnabled = true;
        }
    }
}
