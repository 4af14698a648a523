/*
 * Runs a thirty-question, two-choice quiz on one page and turns the answers into a left/right
 * brain profile report. ReadLines is started from the constructor and fills the question label and
 * the two radio buttons from the first three lines of the packaged question file. Each Next click
 * reopens that file and searches it for the block of the next question. The counter label text is
 * the state the handlers share: the radio handlers use it as the index into Antw for the letter
 * picked, and ReadNextLine uses it both to find the next block and to see that question 30 has
 * been answered. That last Next calls CalcResultsAsync, which matches each stored letter against
 * the packaged key file, counts matched lines tagged L or R, picks a profile text from the two
 * counts and passes the report to the result page.
 */
using System;
using Microsoft.Maui.Controls;

using System.Threading.Tasks;
using System.IO;
using Microsoft.Maui.Graphics;
using System.Text.Json;
using Microsoft.Maui.Storage;

namespace quaderia;

#pragma warning disable CS1591 // No XML comment required here
public partial class BrainProf : ContentPage
{
    //	ONE MORE THAN THE NUMBER OF QUESTIONS YOU HAVE: the answers are kept in Antw[1..30].
    static int Qcount = 31;

    /// <summary>
    /// Name of the packaged question file. It is read in three-line blocks: a question line holding
    /// the marker "Nq=", where N is the question number, followed by two option lines. On each line
    /// only the text after the first '=' is shown.
    /// </summary>
    string DataFile = "qs.txt";
    /// <summary>
    /// Name of the packaged answer key. It is scanned once from the top during scoring. Each
    /// question number needs a line containing that number followed by the letter picked, such as
    /// "5b", and a capital L or R on that line decides which count it raises.
    /// </summary>
    string KeyFile = "as.txt";
    int xCountr;
    /// <summary>
    /// Qcount is static because a field initializer cannot read instance fields. With 31 slots the
    /// indices run 0..30: the radio handlers write at the counter value, the number of the question
    /// shown, and the scoring reads Antw[k] for k 1..30.
    /// </summary>
    public string[] Antw = new string[Qcount];
    int num;

    /// <summary>
    /// A constructor cannot await, so ReadLines is started and the first question appears once the
    /// package file has been read. The counter shows "1", the number of the first question,
    /// so the first Next click searches for "2q=".
    /// </summary>
    public BrainProf()
	{
		// Builds the controls declared in XAML. The named labels and radio buttons used on the
		// next lines exist only after this call, so it must come first.
		InitializeComponent();
		lblCountr.Text = "1";
		// The returned task is not awaited. The question and options are filled in when the file
		// read finishes, after the constructor has already returned.
		ReadLines();
	}
	/// <summary>
	/// Shows question 1 by reading the first three lines of the question file: the question, then
	/// option a for OptAns1, then option b for OptAns2. It does not look for a "1q=" marker, so the
	/// file must begin with question 1's block. It returns the third line exactly as read, prefix
	/// included, and the constructor ignores that value.
	/// </summary>
	private async Task<string> ReadLines()
	{
		    // Opens a file bundled in the app package. The using blocks dispose the stream and the
		    // reader once the three lines are read.
		    using (Stream fileStream = await FileSystem.Current.OpenAppPackageFileAsync(DataFile))
		    {
			    using (StreamReader sr = new StreamReader(fileStream))//getting questions
			    {
			    // If the file is empty, ReadLine returns null and the IndexOf call on the next
			    // line throws.
			    string current = sr.ReadLine();
			    // Only the text after the first '=' is kept. For "1q=Do you plan?" IndexOf gives 2
			    // and adding 1 gives 3, so Substring(3) yields "Do you plan?". A line with no '='
			    // gives -1 + 1 = 0 and is shown whole.
			    int index = current.IndexOf("=", 0) + 1;
			    lblQuestion.Text = current.Substring(index);		//First Q
			    current = sr.ReadLine();//there are 2 other lines with blank spaces
			    index = current.IndexOf("=", 0) + 1;
				    // The second line is option a, and its radio handler stores "a". The option
				    // order in the file therefore has to match the letters that the key file pairs
				    // with each question number.
				    OptAns1.Content = current.Substring(index);		//Asnwer Choice 1
				    current = sr.ReadLine();
			    index = current.IndexOf("=", 0) + 1;
			    OptAns2.Content = current.Substring(index);		//Answer choice 2
				    return current;
			    }
		    }
	}
	/// <summary>
	/// Handler for the Next button. A counter value of 30 means the last question has been
	/// answered, so it goes to scoring. Otherwise it reopens the question file, scans to the block
	/// numbered one above the counter, shows that block and advances the counter. It is async void
	/// to match the event-handler signature, so nothing awaits it.
	/// </summary>
	public async void ReadNextLine(object sender, EventArgs args) //handles the next question
    {
		// The Next after the last answer shows the result instead of another question.
		if (int.Parse(lblCountr.Text) == Qcount - 1)
		{
			// Awaited so that scoring finishes before the handler returns. The return keeps the
			// file search below from looking for a "31q=" block. In this file, Next is switched
			// off on every advance and only the radio handlers switch it back on. As a result,
			// each question is passed only after one of those handlers has written into its slot.
			await CalcResultsAsync();
			return;
		}
		using Stream fileStream = await FileSystem.Current.OpenAppPackageFileAsync(DataFile);
		// The file is reopened from the start on each click, so no reading position is kept
		// between clicks. Reaching question n means scanning past the n-1 blocks before it.
		using (StreamReader sr = new StreamReader(fileStream))
		{
			// The loop ends only when a question line for the next counter value is found. If the
			// file runs out first, ReadLine returns null and the Contains call on it throws, so a
			// block for every counter value reached must exist.
			bool doLoop = true;
			while (doLoop)
			{
				// Each pass begins on the first line of a block, because a pass that does not
				// match reads that block's other two lines before looping.
				string current = sr.ReadLine();
				// The key is the next question's number, e.g. counter "6" gives "7q=". Contains
				// also finds "7q=" inside "17q=" or "27q=", so blocks must be in ascending order
				// for the first hit to be the intended one.
				string nextQuest = (int.Parse(lblCountr.Text) + 1) + "q=";
				// Only the first line of each block is tested. Option text that happens to contain
				// "7q=" is therefore never taken for a question line.
				if (current.Contains(nextQuest))
				{
					// Holds the old counter value. For example, counter "6" sets num to 6 and the
					// label to "7".
					int num = int.Parse(lblCountr.Text);
					// The counter is updated before the radios are cleared and the options
					// replaced. From this point on, the radio handlers index Antw with the new
					// question number.
					lblCountr.Text = (num + 1).ToString();	//note that "1" is the first question
					int index = current.IndexOf("=", 0) + 1;
					// The text after the first '=' of the matched line replaces the previous
					// question.
					lblQuestion.Text = current.Substring(index);
					// num lies in 1..29 here, because counter 30 returns earlier. This test
					// therefore always holds, and both radios are cleared on every advance.
					if (num <= Qcount)//could not get the question 1 to automaticalky show as blank
					{
						OptAns1.IsChecked = false;
						OptAns2.IsChecked = false;
					}
					// The two lines after a matching question line are its options, a then b, and
					// they are consumed in the same pass.
					current = sr.ReadLine();
					index = current.IndexOf("=", 0) + 1;
					// OptAns1 gets option a and OptAns2 gets option b, the same pairing ReadLines
					// uses. This keeps the letter each handler stores in line with the order of
					// the lines in the file.
					OptAns1.Content = current.Substring(index);
					current = sr.ReadLine();
					index = current.IndexOf("=", 0) + 1;
					OptAns2.Content = current.Substring(index);
					// Ends the loop after the matched block's three lines have been read. The
					// reader is then disposed.
					doLoop = false;
				}
				else//need to skip down 3 lines for next question because of blank spaces in file
				{
					current = sr.ReadLine();
					current = sr.ReadLine();
				}
				// Runs on every pass, so the loop always leaves Next disabled. It stays off until
				// a radio handler for the newly shown question enables it.
				cmdNext.IsEnabled = false;
			}
		}
	}
	/// <summary>
	/// Scores the stored answers and shows the report. It walks the key file once for k from 1 to
	/// 30, skipping lines until one contains k followed by Antw[k], and counts that line as left or
	/// right by its capital letter. The two counts choose the result code and description. The
	/// report is then stored on App, and the result page takes this page's place.
	/// </summary>
	public async Task CalcResultsAsync()
    {
		// The page is locked first, so no click or radio change can alter Antw or start a second
		// scoring while the key file is read asynchronously.
		cmdNext.IsEnabled = false;
		OptAns1.IsEnabled = false;
		OptAns2.IsEnabled = false;
		//Reading Answers File
		int RightBr = 0;
		// Counts of matched key lines tagged L and R. Each of the 30 slots matches at most one
		// line, so the two counts sum to at most 30.
		int LeftBr = 0;
		using Stream fileStream = await FileSystem.Current.OpenAppPackageFileAsync(KeyFile);
        // The key is read from the app package, like the question file. The inner loop closes the
        // reader itself when done, and the disposal on leaving the using block then has no further
        // effect.
        using (StreamReader sr = new StreamReader(fileStream))
		{
			// The body ends with an unconditional break, so it runs once and j is never read. All
			// the scoring happens in that single run of the inner loop.
			for (int j = 1; j <= Qcount; j++) 
				    {
					    string X = "";
					    string current = "";
					    // This loop has no condition and no increment. k moves only when a line
					    // matches, and the loop exits only through the break at k == Qcount. If a
					    // slot's line is never found, the reader reaches the end of the file,
					    // ReadLine returns null, and the Contains call on it throws.
					    for (int k = 0; ; )     //find Correct Answer
					    {
							// Qcount (31) is reached only after slot 30 has matched, so every slot
							// 1..30 has found its line by the time the reader is closed.
							if (k == Qcount)
							{
								sr.Close();
								break;
							}

						    // Starts the key search at slot 1. The counter starts at "1", so the
						    // handlers never write Antw[0], and this loop never reads it.
						    if (k == 0)
						    {
								k = 1;
						    }
						    // The key pairs a question number with the stored letter. With k = 5
						    // and Antw[5] = "b" it is "5b". A null slot joins as an empty string,
						    // giving just "5", which matches any line containing a 5.
						    string CorrectAns = k.ToString() + Antw[k];
						    // Lines are read in order and never reread, so the key lines must
						    // follow ascending question numbers.
						    current = sr.ReadLine();
						    // The test is containment, not equality, so "1a" is also found in
						    // "11a" or "21a". Because slot 1 is searched from the top, the first
						    // hit is question 1's line only if that line comes before the others.
						    if (current.Contains(CorrectAns))
						    {
							    int index = current.IndexOf("=", 0) + 1;
							    X = current.Substring(index);
							    // L is tested before R, so a line containing both counts as left.
							    // A matched line containing neither still advances k but raises no
							    // count. The test covers the whole line, so a capital L or R
							    // anywhere on it, including in the text after '=', counts.
							    if (current.Contains("L"))
							    {
								    LeftBr++;
							    }
							    else if (current.Contains("R"))
							    {
								    RightBr++;
							    }
						    // k advances only on a match. Example: with Antw[5] = "b" and key
						    // lines "5a=..." then "5b=...", the first line fails and is passed
						    // over, and the second matches, so k becomes 6.
						    k++;
						    }
						
					    }

					    //END OF FOR LOOP
					    break;

				    }
			// Result is the short code shown in the report header. Every branch below sets both it
			// and the description, because the last two conditions cover every unequal pair of
			// counts.
			string Result = "";
			string ResultDescription = "";
			// Ties are tested first. Both 15 and 15, and 0 and 0 when no matched line carried a
			// tag, give "LR".
			if (LeftBr == RightBr)
			{
				// Description of a balanced profile. The 16/14 branch below also gives a
				// both-sides result.
				ResultDescription = "You are reminded that this test is designed to identify what may be a suitable career for you to follow. It determines your dominant traits by ascertaining whether you are right and/or left brain dominant and thus which subjects you are likely to do well in and should therefore choose if you have not already done so. \r\n" +
""
+ "\r\n" + "Your result is that you are both LEFT and RIGHT BRAIN DOMINANT, i.e. you are equally or more or less equally left brain and right brain dominant. In other words, both hemispheres of your brain are involved in determining the type of person you are.\r\n" +
""
+ "\r\n" + "As such, you tend to have many of the following characteristics. While some of these characteristics may seem contradictory, it simply means that, on some occasions, you may behave one way and, on other occasions, you may behave in the opposite manner. So, for example, in some circumstances you may be logical and in other circumstances, you may react emotionally. Similarly, sometimes, you may prefer your own company and, at other times, you may seek to be in the company of others. \r\n" +
""
+ "\r\n" + "Thus, sometimes, you could be:\r\n" +
""
+ "\r\n" + "- thinking oriented rather than feeling oriented\r\n" +
	"- logical\r\n" +
	"- rational\r\n" +
	"- organized\r\n" +
	"- orderly\r\n" +
	"- methodical\r\n" +
	"- analytical\r\n" +
	"- neat and tidy\r\n" +
	"- dispassionate\r\n" +
	"- structured\r\n" +
	"- systematic\r\n" +
	"- strategic\r\n" +
	"- meticulous\r\n" +
	"- disciplined\r\n" +
	"- sticks to routine\r\n" +
	"- detail oriented\r\n" +
	"- practical\r\n" +
	"- interested in facts\r\n" +
	"- has an affinity for words and numbers\r\n" +
	"- avoids taking risks\r\n" +
	"- reality based\r\n" +
	"- objective\r\n" +
	"- verbal\r\n" +
	"- keen on precision and accuracy\r\n" +
	"- stickler for punctuality\r\n" +
	"- prefers own company (not very sociable)\r\n" +
""
+ "\r\n" + "(Note that the above are characteristics generally associated with LEFT BRAIN DOMINANT persons.)" +
""
+ "\r\n" + "\r\n" + "At other times, you could be:\r\n" +
""
+ "\r\n" + "- feeling oriented rather than thinking oriented\r\n" +
	"- creative\r\n" +
	"- sensitive\r\n" +
	"- artistic\r\n" +
	"- intuitive\r\n" +
	"- emotional\r\n" +
	"- expressive\r\n" +
	"- animated\r\n" +
	"- extrovert\r\n" +
	"- adventurous\r\n" +
	"- haphazard\r\n" +
	"- visually stimulated\r\n" +
	"- partial to music\r\n" +
	"- spontaneous\r\n" +
	"- unpredictable\r\n" +
	"- fantasy based\r\n" +
	"- prefers pictures rather than words\r\n" +
	"- risk taker\r\n" +
	"- always gamed to try new things or new ways\r\n" +
	"-  big picture' oriented rather than focused on detail\r\n" +
	"- empathetic\r\n" +
	"- shows emotions easily\r\n" +
	"- a dreamer\r\n" +
	"- philosophical\r\n" +
	"- subjective\r\n" +
	"- easy-going\r\n" +
	"- highly sociable;enjoys the company of others\r\n" +
	"- avoids conflicts\r\n" +
	"- likes working with others or in a team\r\n" +
	"- not too concerned about keeping to time\r\n" +
""
+ "\r\n" + "(Note that the above are characteristics generally associated with RIGHT BRAIN DOMINANT persons.)" +
""
+ "\r\n" + "\r\n" + "NB\tIt does not mean that you possess all of the above traits.\r\n\t" +
""
+ "\r\n" + "SUITABLE CAREERS" +
""
+ "\r\n" + "\r\nGenerally speaking, careers fall into three broad categories: \r\n\r\n- science and technology\r\n- commerce and management\r\n- arts and humanities\r\n\r\nHowever, since you are equally or more or less equally left brain and right brain dominant, you can consider careers from any of the above three categories - careers such as the following:\r\n\r\n- lawyer\r\n- judge\r\n- detective\r\n- mathematician\r\n- statistician\r\n- medical doctor\r\n- dentist\r\n- optician\r\n- chemist\r\n- pharmacist\r\n- marine biologist\r\n- microbiologist\r\n- veterinarian\r\n- psychiatrist\r\n- agricultural scientist\r\n- lab technician\r\n- dietician\r\n- most other occupations in the science field\r\n- most other occupations in the health science field\r\n- chemical engineer\r\n- civil engineer\r\n- most other occupations in the engineering field\r\n- actuarial scientist\r\n- librarian\r\n- accountant\r\n- economist\r\n- quantity surveyor\r\n- computer programmer\r\n- valuer or appraiser\r\n\r\n(Note that the above are careers generally associated with LEFT BRAIN DOMINANT persons.)" +
""
+ "\r\n" + "\r\n" + "- politician\r\n- artist\r\n- craftsman\r\n- interior designer\r\n- graphic designer\r\n- most other occupations in the art and design field\r\n- actor/actress\r\n- musician\r\n- most other occupations in the entertainment industry\r\n- copywriter\r\n- producer of TV and radio commercials\r\n- most other occupations in the advertising field\r\n- architect\r\n- draughtsman\r\n- town and regional planner\r\n- market researcher\r\n- auctioneer\r\n- beautician\r\n- game ranger\r\n- sportsman/woman\r\n- journalist\r\n- social worker\r\n- translator\r\n- public relations officer\r\n- travel agent\r\n- tour guide \r\n- chef\r\n- most other occupations in the tourist industry\r\n\r\n(Note that the above are careers generally associated with RIGHT BRAIN DOMINANT persons.)\r\n\r\nNB\tConduct as much research as you can when choosing a career. One of the factors you should research is the scope and prospects in the career you are thinking of choosing.\r\n\r\nCHOICE OF SUBJECTS FOR GRADE 9 LEARNERS\r\n\r\nChoosing subjects in grade 9 is always stressful. However, knowing your brain profile should make this task easier. When selecting subjects, you should have some idea of the career you want to follow. You can then select subjects that will lead you to the chosen career.\r\n\r\nThe National Curriculum Statement requires all learners in grades 10, 11 and 12 to do at least seven subjects. In order to obtain your National Senior Certificate (NSC), you must do four specified compulsory subjects and at least three elective subjects. In addition, you must obtain the minimum requirements listed below.\r\n\r\nNB\tIf you want to register for a degree at tertiary level, FOUR subjects have to be taken from the designated list. This means that it is possible to choose two subjects that are not on the designated list. Thus, it is possible to select two subjects that are not on the designated list and still register for a degree. However, it is advisable to choose subjects from the designated list as they provide good preparation for a degree. \r\n\r\nNB\tThe subjects on the designated and non-designated lists are recognised subjects.\r\n\r\nDESIGNATED LIST\r\n\r\n* Accounting\r\n* Agricultural Sciences\r\n* Business Studies\r\n* Dramatic Arts\r\n* Economics\r\n* Engineering Graphics and Design\r\n* Geography\r\n* History\r\n* Consumer Studies\r\n* Information Technology\r\n* Languages (one language of learning and teaching at a HIGHER EDUCATION INSTITUTION and two\r\nother recognised language subjects)\r\n* Life Sciences\r\n* Mathematics\r\n* Mathematical Literacy\r\n* Music\r\n* Physical Sciences\r\n* Religion Studies\r\n* Visual Arts\r\n\r\nNON-DESIGNATED LIST\r\n\r\n* Agricultural Management Practices\r\n* Agricultural Technology\r\n* Civil Technology\r\n* Computer Applications Technology\r\n* Dance Studies\r\n* Design\r\n* Electrical Technology\r\n* Hospitality Studies\r\n* Life Orientation\r\n* Mechanical Technology\r\n* Tourism \r\n\r\nThe COMPULSORY subjects are:\r\n\r\n* Two languages (one of which must be the language of teaching and learning (Home Language) and the other, a first additional language (Add Lang)\r\n* Mathematics OR Mathematics Literacy\r\n* Life Orientation \r\n\r\nNB\tYour school is not likely to offer all of the above subjects.\r\n\r\nMINIMUM REQUIREMENTS TO OBTAIN YOUR NATIONAL SENIOR CERTIFICATE\r\n\r\nIn order to obtain your National Senior Certificate, the following are the minimum requirements:\r\n\r\n\r\n\r\nSubjects\t\t\tMinimum Requirements\r\n\r\nTHE FOUR COMPULSORY SUBJECTS\r\n\r\nHome Language                   Obtain at least 40%\r\nAdditional Language             Obtain at least 30%\r\nMathematics OR                  Obtain at least 30%\r\nMathematics Literacy\r\nLife Orientation                Obtain at least 40%\r\n\r\nTHE THREE ELECTIVE SUBJECTS     Obtain at least 40% in one of the subjects\r\n                                Obtain at least 30% in two of the other subjects\r\n\r\nNB\tMathematics (and NOT Mathematics Literacy) is a requirement for Physical Science.\r\n\r\nMINIMUM REQUIREMENTS FOR ENTRY INTO TERTIARY INSTITUTIONS \r\n\r\nHIGHER CERTIFICATE PROGRAMME\r\n\r\nYou need a NSC\r\n\r\nDIPLOMA PROGRAMME\r\n\r\nYou need a NSC with an achievement rating of 3 (Moderate Achievement, 40 - 49%) or better in four recognised NSC subjects.\r\n\r\nDEGREE PROGRAMME\r\n\r\nYou need a NSC with an achievement rating of 4 (Adequate Achievement, 50 - 59%) or better in\r\nfour DESIGNATED NSC subjects \r\n\r\nNB\tTertiary institutions may have additional minimum entry requirements for specific disciplines. Bear in mind that entrance into these institutions or into specific disciplines is determined by the points system (known as the Admissions Points Score (APS) system). The points are calculated on an achievement rating code. For example, you may receive four points for an adequate achievement rating of 4 (which is between 50% and 59%) in a particular subject. The points for each subject are calculated in this way and then added together. So, for instance, a particular faculty or discipline may have an entry requirement of 30 points. Your school will be able to provide you with the rating code table. It should be noted that the points for each achievement rating may differ from subject to subject and even from institution to institution. \r\n            It is therefore advisable to consult your guidance counsellor and/or the tertiary institution/s that you may be interested in or the Central Application Office (CAO) (which processes applications for certain universities, universities of technology and TVETs). For more information in this regard, visit http://www.cao.ac.za/\t\r\n\r\nNB\tYour choice of subjects will thus be determined not only by what career you want to follow but also by the subjects your school offers and any additional requirements of the tertiary institutions.\r\n\t\t\r\n\r\nSince you are both LEFT and RIGHT BRAIN DOMINANT, you should do well in the following subjects:\r\n\r\nAccounting\r\nAgricultural Sciences\r\nBusiness Studies\r\nConsumer Studies\r\nEconomics\r\nHistory\r\nInformation Technology\r\nPhysical Science\r\nReligion Studies\r\n\r\n(Note that the above are subjects generally associated with LEFT BRAIN DOMINANT learners.)\r\n\r\nDance Studies\r\nDramatic Arts\r\nDesign \r\nEngineering Graphics & Design\r\nHospitality Studies\r\nMusic\r\nTourism\r\nVisual Arts\r\n\r\n(Note that the above are subjects generally associated with RIGHT BRAIN DOMINANT learners.)\r\n\r\nYou should therefore consider choosing from the above subjects. Irrespective of your brain profile, you have to do the compulsory subjects. Also, bear in mind that you have to do FOUR DESIGNATED subjects to register for a degree at tertiary level.\r\n\r\nNB        The above list is not exhaustive. There may be other subjects that a LEFT and RIGHT BRAIN DOMINANT learner may excel in. If you do not want to choose any or some of the above subjects (again bearing in mind that you have to do FOUR DESIGNATED subjects to register for a degree at tertiary level), conduct research to find out which other subjects (offered by your school) are suitable for a learner that is both LEFT and RIGHT BRAIN DOMINANT. \r\n\r\nNB\tNever select subjects at school (or at a tertiary institution) or choose a career simply because your friends choose them.\r\n\r\nEXAMPLE LEARNING HUB\r\n\"Turning studying into a leisure activity\""
+ "";
				// "LR" marks a balanced result in the report header.
				Result = "LR";
			
			}
			else if (LeftBr == 14 & RightBr == 16)
			{
				// Reached for exactly 14 left and 16 right. Because it comes before the general <
				// test, this split gets its own code, "RL", while carrying the right-dominant
				// description. The & operator on two bools evaluates both sides and gives the same
				// result as &&.
				ResultDescription = "You are reminded that this test is designed to identify what may be a suitable career for you to follow. It determines your dominant traits by ascertaining whether you are right and/or left brain dominant and thus which subjects you are likely to do well in and should therefore choose. \r\n" +
""
+ "\r\n" + "Your result is that you are RIGHT BRAIN DOMINANT. " +
""
+ "\r\n" + "\r\n" + "YOUR CHARACTERISTICS AS A RIGHT BRAIN DOMINANT PERSON\r\n\r\nAs a right brain dominant person, you tend to have many of the following characteristics:\r\n\r\n- feeling oriented rather than thinking oriented\r\n- creative\r\n- sensitive\r\n- artistic\r\n- intuitive\r\n- emotional\r\n- expressive\r\n- animated\r\n- extrovert\r\n- adventurous\r\n- haphazard\r\n- visually stimulated\r\n- partial to music\r\n- spontaneous\r\n- unpredictable\r\n- fantasy based\r\n- prefers pictures rather than words\r\n- risk taker\r\n- always gamed to try new things or new ways\r\n- sees the ‘big picture' rather than focusing on details\r\n- empathetic\r\n- shows emotions easily\r\n- a dreamer\r\n- philosophical\r\n- subjective\r\n- easy-going\r\n- highly sociable\r\n- avoids conflicts\r\n- likes working with others or in a team\r\n- not too concerned about keeping to time\r\n\r\nNB\tThis does not mean that you possess all of the above traits or that you do not possess some of the characteristics of left brain dominant persons.\r\n\r\n\r\nSUITABLE CAREERS\r\n\r\nGenerally speaking, careers fall into three broad categories: \r\n\r\n- science and technology\r\n- commerce and management\r\n- arts and humanities\r\n\r\nHowever, as a right brain dominant person, you should consider careers from the last category - careers such as the following:\r\n\r\n- politician\r\n- artist\r\n- craftsman\r\n- interior designer\r\n- graphic designer\r\n- most other occupations in the art and design field\r\n- actor/actress\r\n- musician\r\n- most other occupations in the entertainment industry\r\n- copywriter\r\n- producer of TV and radio commercials\r\n- most other occupations in the advertising field\r\n- architect\r\n- draughtsman\r\n- town and regional planner\r\n- market researcher\r\n- auctioneer\r\n- beautician\r\n- game ranger\r\n- sportsman/woman\r\n- journalist\r\n- social worker\r\n- translator\r\n- public relations officer\r\n- travel agent\r\n- tour guide \r\n- chef\r\n- most other occupations in the tourist industry\r\n\r\n\r\nNB\tWhile any of the above careers may be suitable for you, you may have a preference for a career that generally suits left brain dominant people. It does not mean that a career generally considered appropriate for left brain dominant persons may not suit you or that you will not be accomplished in such a career.\r\n\r\nNB\tConduct as much research as you can when choosing a career. One of the factors you should research is the scope and prospects in the career you are thinking of choosing.\r\n\r\n\r\nCHOICE OF SUBJECTS FOR GRADE 9 LEARNERS\r\n\r\nChoosing subjects in grade 9 is always stressful. However, knowing your brain profile should make this task easier. When selecting subjects, you should have some idea of the career you want to follow. You can then select subjects that will lead you to the chosen career.\r\n\r\nThe National Curriculum Statement requires all learners in grades 10, 11 and 12 to do at least seven subjects. In order to obtain your National Senior Certificate (NSC), you must do four specified compulsory subjects and at least three elective subjects. In addition, you must obtain the minimum requirements listed below.\r\n\r\nNB\tIf you want to register for a degree at tertiary level, FOUR subjects have to be taken from the designated list. This means that it is possible to choose two subjects that are not on the designated list. Thus, it is possible to select two subjects that are not on the designated list and still register for a degree. However, it is advisable to choose subjects from the designated list as they provide good preparation for a degree. \r\n\r\n\tThe subjects on the designated and non-designated lists are recognised subjects.\r\n\r\nDESIGNATED LIST\r\n\r\n* Accounting\r\n* Agricultural Sciences\r\n* Business Studies\r\n* Dramatic Arts\r\n* Economics\r\n* Engineering Graphics and Design\r\n* Geography\r\n* History\r\n* Consumer Studies\r\n* Information Technology\r\n* Languages (one language of learning and teaching at a HIGHER EDUCATION INSTITUTION and two other recognised language subjects)\r\n* Life Sciences\r\n* Mathematics\r\n* Mathematical Literacy\r\n* Music\r\n* Physical Sciences\r\n* Religion Studies\r\n* Visual Arts\r\n\r\nNON-DESIGNATED LIST\r\n\r\n* Agricultural Management Practices\r\n* Agricultural Technology\r\n* Civil Technology\r\n* Computer Applications Technology\r\n* Dance Studies\r\n* Design\r\n* Electrical Technology\r\n* Hospitality Studies\r\n* Life Orientation\r\n* Mechanical Technology\r\n* Tourism \r\n\r\nThe COMPULSORY subjects are:\r\n\r\n* Two languages (one of which must be the language of teaching and learning (Home Language) and the other, a first additional language (Add Lang)\r\n* Mathematics OR Mathematics Literacy\r\n* Life Orientation \r\n\r\nNB\tYour school is not likely to offer all of the above subjects. \r\n\r\nMINIMUM REQUIREMENTS TO OBTAIN YOUR NATIONAL SENIOR CERTIFICATE\r\n\r\nIn order to obtain your National Senior Certificate, the following are the minimum requirements:\r\n\r\n\r\n\r\nSubjects\t\t\tMinimum Requirements\r\n\r\nTHE FOUR COMPULSORY SUBJECTS\r\n\r\nHome Language                   Obtain at least 40%\r\nAdditional Language             Obtain at least 30%\r\nMathematics OR                  Obtain at least 30%\r\nMathematics Literacy\r\nLife Orientation                Obtain at least 40%\r\n\r\nTHE THREE ELECTIVE SUBJECTS     Obtain at least 40% in one of the subjects\r\n                                Obtain at least 30% in two of the other subjects\r\n\r\nNB\tMathematics (and NOT Mathematics Literacy) is a requirement for Physical Science.\r\n\r\nMINIMUM REQUIREMENTS FOR ENTRY INTO TERTIARY INSTITUTIONS \r\n\r\nHIGHER CERTIFICATE PROGRAMME\r\n\r\nYou need a NSC\r\n\r\nDIPLOMA PROGRAMME\r\n\r\nYou need a NSC with an achievement rating of 3 (Moderate Achievement, 40 - 49%) or better in four recognised NSC subjects.\r\n\r\nDEGREE PROGRAMME\r\n\r\nYou need a NSC with an achievement rating of 4 (Adequate Achievement, 50 - 59%) or better in four DESIGNATED NSC subjects \r\n\r\nNB\tTertiary institutions may have additional minimum entry requirements for specific disciplines. Bear in mind that entrance into these institutions or into specific disciplines is determined by the points system (known as the Admissions Points Score (APS) system). The points are calculated on an achievement rating code. For example, you may receive four points for an adequate achievement rating of 4 (which is between 50% and 59%) in a particular subject. The points for each subject are calculated in this way and then added together. So, for instance, a particular faculty or discipline may have an entry requirement of 30 points. Your school will be able to provide you with the rating code table. It should be noted that the points for each achievement rating may differ from subject to subject and even from institution to institution. \r\n            It is therefore advisable to consult your guidance counsellor and/or the tertiary institution/s that you may be interested in or the Central Application Office (CAO) (which processes applications for certain universities, universities of technology and TVETs). For more information in this regard, visit http://www.cao.ac.za/.\t" +
""
+ "\r\n" + "\t\r\nNB\tYour choice of subjects will thus be determined not only by what career you want to follow but also by the subjects your school offers and any additional requirements of the tertiary institutions.\r\n\r\nSince you are RIGHT BRAIN DOMINANT, you should do well in the following elective subjects: " +
""
+ "\r\n" + "\r\nDance Studies\r\nDramatic Arts\r\nDesign \r\nEngineering Graphics & Design\r\nHospitality Studies\r\nMusic\r\nTourism\r\nVisual Arts\r\n\r\nYou should therefore consider choosing from the above subjects. Irrespective of your brain profile, you have to do the compulsory subjects. Also, bear in mind that you have to do FOUR DESIGNATED subjects to register for a degree at tertiary level.\r\n\r\nNB\tIt does not mean that you will not do well in subjects that your brain profile does not favour. With discipline and dedication, you can excel in just about any subject.\r\n\r\nNB         The above list is not exhaustive. There may be other subjects that a RIGHT BRAIN DOMINANT learner may excel in. If you do not want to choose any or some of the above subjects (again bearing in mind that you have to do FOUR DESIGNATED subjects to register for a degree at tertiary level), conduct research to find out which other subjects (offered by your school) are suitable for a learner that is RIGHT BRAIN DOMINANT. \r\n\r\nNB\tNever select subjects at school (or at a tertiary institution) or choose a career simply because your friends choose them.\r\n\r\n\r\nEXAMPLE LEARNING HUB\r\n\"Turning studying into a leisure activity\"\r\n"
+ "";
				// "RL" is produced only by the 14/16 split.
				Result = "RL";

			}
			else if (RightBr == 14 & LeftBr == 16)
			{
				// Exactly 16 left and 14 right is treated as balanced. It takes the both-sides
				// description and the code "LR", and it is checked before the > test that would
				// otherwise make it "L".
				ResultDescription = "You are reminded that this test is designed to identify what may be a suitable career for you to follow. It determines your dominant traits by ascertaining whether you are right and/or left brain dominant and thus which subjects you are likely to do well in and should therefore choose if you have not already done so. \r\n" +
""
+ "\r\n" + "Your result is that you are both LEFT and RIGHT BRAIN DOMINANT, i.e. you are equally or more or less equally left brain and right brain dominant. In other words, both hemispheres of your brain are involved in determining the type of person you are.\r\n" +
""
+ "\r\n" + "As such, you tend to have many of the following characteristics. While some of these characteristics may seem contradictory, it simply means that, on some occasions, you may behave one way and, on other occasions, you may behave in the opposite manner. So, for example, in some circumstances you may be logical and in other circumstances, you may react emotionally. Similarly, sometimes, you may prefer your own company and, at other times, you may seek to be in the company of others. \r\n" +
""
+ "\r\n" + "Thus, sometimes, you could be:\r\n" +
""
+ "\r\n" + "- thinking oriented rather than feeling oriented\r\n" +
	"- logical\r\n" +
	"- rational\r\n" +
	"- organized\r\n" +
	"- orderly\r\n" +
	"- methodical\r\n" +
	"- analytical\r\n" +
	"- neat and tidy\r\n" +
	"- dispassionate\r\n" +
	"- structured\r\n" +
	"- systematic\r\n" +
	"- strategic\r\n" +
	"- meticulous\r\n" +
	"- disciplined\r\n" +
	"- sticks to routine\r\n" +
	"- detail oriented\r\n" +
	"- practical\r\n" +
	"- interested in facts\r\n" +
	"- has an affinity for words and numbers\r\n" +
	"- avoids taking risks\r\n" +
	"- reality based\r\n" +
	"- objective\r\n" +
	"- verbal\r\n" +
	"- keen on precision and accuracy\r\n" +
	"- stickler for punctuality\r\n" +
	"- prefers own company (not very sociable)\r\n" +
""
+ "\r\n" + "(Note that the above are characteristics generally associated with LEFT BRAIN DOMINANT persons.)" +
""
+ "\r\n" + "\r\n" + "At other times, you could be:\r\n" +
""
+ "\r\n" + "- feeling oriented rather than thinking oriented\r\n" +
	"- creative\r\n" +
	"- sensitive\r\n" +
	"- artistic\r\n" +
	"- intuitive\r\n" +
	"- emotional\r\n" +
	"- expressive\r\n" +
	"- animated\r\n" +
	"- extrovert\r\n" +
	"- adventurous\r\n" +
	"- haphazard\r\n" +
	"- visually stimulated\r\n" +
	"- partial to music\r\n" +
	"- spontaneous\r\n" +
	"- unpredictable\r\n" +
	"- fantasy based\r\n" +
	"- prefers pictures rather than words\r\n" +
	"- risk taker\r\n" +
	"- always gamed to try new things or new ways\r\n" +
	"-  big picture' oriented rather than focused on detail\r\n" +
	"- empathetic\r\n" +
	"- shows emotions easily\r\n" +
	"- a dreamer\r\n" +
	"- philosophical\r\n" +
	"- subjective\r\n" +
	"- easy-going\r\n" +
	"- highly sociable;enjoys the company of others\r\n" +
	"- avoids conflicts\r\n" +
	"- likes working with others or in a team\r\n" +
	"- not too concerned about keeping to time\r\n" +
""
+ "\r\n" + "(Note that the above are characteristics generally associated with RIGHT BRAIN DOMINANT persons.)" +
""
+ "\r\n" + "\r\n" + "NB\tIt does not mean that you possess all of the above traits.\r\n\t" +
""
+ "\r\n" + "SUITABLE CAREERS" +
""
+ "\r\n" + "\r\nGenerally speaking, careers fall into three broad categories: \r\n\r\n- science and technology\r\n- commerce and management\r\n- arts and humanities\r\n\r\nHowever, since you are equally or more or less equally left brain and right brain dominant, you can consider careers from any of the above three categories - careers such as the following:\r\n\r\n- lawyer\r\n- judge\r\n- detective\r\n- mathematician\r\n- statistician\r\n- medical doctor\r\n- dentist\r\n- optician\r\n- chemist\r\n- pharmacist\r\n- marine biologist\r\n- microbiologist\r\n- veterinarian\r\n- psychiatrist\r\n- agricultural scientist\r\n- lab technician\r\n- dietician\r\n- most other occupations in the science field\r\n- most other occupations in the health science field\r\n- chemical engineer\r\n- civil engineer\r\n- most other occupations in the engineering field\r\n- actuarial scientist\r\n- librarian\r\n- accountant\r\n- economist\r\n- quantity surveyor\r\n- computer programmer\r\n- valuer or appraiser\r\n\r\n(Note that the above are careers generally associated with LEFT BRAIN DOMINANT persons.)" +
""
+ "\r\n" + "\r\n" + "- politician\r\n- artist\r\n- craftsman\r\n- interior designer\r\n- graphic designer\r\n- most other occupations in the art and design field\r\n- actor/actress\r\n- musician\r\n- most other occupations in the entertainment industry\r\n- copywriter\r\n- producer of TV and radio commercials\r\n- most other occupations in the advertising field\r\n- architect\r\n- draughtsman\r\n- town and regional planner\r\n- market researcher\r\n- auctioneer\r\n- beautician\r\n- game ranger\r\n- sportsman/woman\r\n- journalist\r\n- social worker\r\n- translator\r\n- public relations officer\r\n- travel agent\r\n- tour guide \r\n- chef\r\n- most other occupations in the tourist industry\r\n\r\n(Note that the above are careers generally associated with RIGHT BRAIN DOMINANT persons.)\r\n\r\nNB\tConduct as much research as you can when choosing a career. One of the factors you should research is the scope and prospects in the career you are thinking of choosing.\r\n\r\nCHOICE OF SUBJECTS FOR GRADE 9 LEARNERS\r\n\r\nChoosing subjects in grade 9 is always stressful. However, knowing your brain profile should make this task easier. When selecting subjects, you should have some idea of the career you want to follow. You can then select subjects that will lead you to the chosen career.\r\n\r\nThe National Curriculum Statement requires all learners in grades 10, 11 and 12 to do at least seven subjects. In order to obtain your National Senior Certificate (NSC), you must do four specified compulsory subjects and at least three elective subjects. In addition, you must obtain the minimum requirements listed below.\r\n\r\nNB\tIf you want to register for a degree at tertiary level, FOUR subjects have to be taken from the designated list. This means that it is possible to choose two subjects that are not on the designated list. Thus, it is possible to select two subjects that are not on the designated list and still register for a degree. However, it is advisable to choose subjects from the designated list as they provide good preparation for a degree. \r\n\r\nNB\tThe subjects on the designated and non-designated lists are recognised subjects.\r\n\r\nDESIGNATED LIST\r\n\r\n* Accounting\r\n* Agricultural Sciences\r\n* Business Studies\r\n* Dramatic Arts\r\n* Economics\r\n* Engineering Graphics and Design\r\n* Geography\r\n* History\r\n* Consumer Studies\r\n* Information Technology\r\n* Languages (one language of learning and teaching at a HIGHER EDUCATION INSTITUTION and two\r\nother recognised language subjects)\r\n* Life Sciences\r\n* Mathematics\r\n* Mathematical Literacy\r\n* Music\r\n* Physical Sciences\r\n* Religion Studies\r\n* Visual Arts\r\n\r\nNON-DESIGNATED LIST\r\n\r\n* Agricultural Management Practices\r\n* Agricultural Technology\r\n* Civil Technology\r\n* Computer Applications Technology\r\n* Dance Studies\r\n* Design\r\n* Electrical Technology\r\n* Hospitality Studies\r\n* Life Orientation\r\n* Mechanical Technology\r\n* Tourism \r\n\r\nThe COMPULSORY subjects are:\r\n\r\n* Two languages (one of which must be the language of teaching and learning (Home Language) and the other, a first additional language (Add Lang)\r\n* Mathematics OR Mathematics Literacy\r\n* Life Orientation \r\n\r\nNB\tYour school is not likely to offer all of the above subjects.\r\n\r\nMINIMUM REQUIREMENTS TO OBTAIN YOUR NATIONAL SENIOR CERTIFICATE\r\n\r\nIn order to obtain your National Senior Certificate, the following are the minimum requirements:\r\n\r\n\r\n\r\nSubjects\t\t\tMinimum Requirements\r\n\r\nTHE FOUR COMPULSORY SUBJECTS\r\n\r\nHome Language                   Obtain at least 40%\r\nAdditional Language             Obtain at least 30%\r\nMathematics OR                  Obtain at least 30%\r\nMathematics Literacy\r\nLife Orientation                Obtain at least 40%\r\n\r\nTHE THREE ELECTIVE SUBJECTS     Obtain at least 40% in one of the subjects\r\n                                Obtain at least 30% in two of the other subjects\r\n\r\nNB\tMathematics (and NOT Mathematics Literacy) is a requirement for Physical Science.\r\n\r\nMINIMUM REQUIREMENTS FOR ENTRY INTO TERTIARY INSTITUTIONS \r\n\r\nHIGHER CERTIFICATE PROGRAMME\r\n\r\nYou need a NSC\r\n\r\nDIPLOMA PROGRAMME\r\n\r\nYou need a NSC with an achievement rating of 3 (Moderate Achievement, 40 - 49%) or better in four recognised NSC subjects.\r\n\r\nDEGREE PROGRAMME\r\n\r\nYou need a NSC with an achievement rating of 4 (Adequate Achievement, 50 - 59%) or better in\r\nfour DESIGNATED NSC subjects \r\n\r\nNB\tTertiary institutions may have additional minimum entry requirements for specific disciplines. Bear in mind that entrance into these institutions or into specific disciplines is determined by the points system (known as the Admissions Points Score (APS) system). The points are calculated on an achievement rating code. For example, you may receive four points for an adequate achievement rating of 4 (which is between 50% and 59%) in a particular subject. The points for each subject are calculated in this way and then added together. So, for instance, a particular faculty or discipline may have an entry requirement of 30 points. Your school will be able to provide you with the rating code table. It should be noted that the points for each achievement rating may differ from subject to subject and even from institution to institution. \r\n            It is therefore advisable to consult your guidance counsellor and/or the tertiary institution/s that you may be interested in or the Central Application Office (CAO) (which processes applications for certain universities, universities of technology and TVETs). For more information in this regard, visit http://www.cao.ac.za/\t\r\n\r\nNB\tYour choice of subjects will thus be determined not only by what career you want to follow but also by the subjects your school offers and any additional requirements of the tertiary institutions.\r\n\t\t\r\n\r\nSince you are both LEFT and RIGHT BRAIN DOMINANT, you should do well in the following subjects:\r\n\r\nAccounting\r\nAgricultural Sciences\r\nBusiness Studies\r\nConsumer Studies\r\nEconomics\r\nHistory\r\nInformation Technology\r\nPhysical Science\r\nReligion Studies\r\n\r\n(Note that the above are subjects generally associated with LEFT BRAIN DOMINANT learners.)\r\n\r\nDance Studies\r\nDramatic Arts\r\nDesign \r\nEngineering Graphics & Design\r\nHospitality Studies\r\nMusic\r\nTourism\r\nVisual Arts\r\n\r\n(Note that the above are subjects generally associated with RIGHT BRAIN DOMINANT learners.)\r\n\r\nYou should therefore consider choosing from the above subjects. Irrespective of your brain profile, you have to do the compulsory subjects. Also, bear in mind that you have to do FOUR DESIGNATED subjects to register for a degree at tertiary level.\r\n\r\nNB        The above list is not exhaustive. There may be other subjects that a LEFT and RIGHT BRAIN DOMINANT learner may excel in. If you do not want to choose any or some of the above subjects (again bearing in mind that you have to do FOUR DESIGNATED subjects to register for a degree at tertiary level), conduct research to find out which other subjects (offered by your school) are suitable for a learner that is both LEFT and RIGHT BRAIN DOMINANT. \r\n\r\nNB\tNever select subjects at school (or at a tertiary institution) or choose a career simply because your friends choose them.\r\n\r\nEXAMPLE LEARNING HUB\r\n\"Turning studying into a leisure activity\""
+ "";
				// Same code as the tie branch, so a 16/14 split and an exact tie look alike in the
				// header and differ only in the counts printed under it.
				Result = "LR";

			}
			else if (LeftBr < RightBr)
			{
				// Any other split with more right than left lands here and gives "R". For example,
				// 10 left and 20 right.
				ResultDescription = "You are reminded that this test is designed to identify what may be a suitable career for you to follow. It determines your dominant traits by ascertaining whether you are right and/or left brain dominant and thus which subjects you are likely to do well in and should therefore choose. \r\n" +
""
+ "\r\n" + "Your result is that you are RIGHT BRAIN DOMINANT. " +
""
+ "\r\n" + "\r\n" + "YOUR CHARACTERISTICS AS A RIGHT BRAIN DOMINANT PERSON\r\n\r\nAs a right brain dominant person, you tend to have many of the following characteristics:\r\n\r\n- feeling oriented rather than thinking oriented\r\n- creative\r\n- sensitive\r\n- artistic\r\n- intuitive\r\n- emotional\r\n- expressive\r\n- animated\r\n- extrovert\r\n- adventurous\r\n- haphazard\r\n- visually stimulated\r\n- partial to music\r\n- spontaneous\r\n- unpredictable\r\n- fantasy based\r\n- prefers pictures rather than words\r\n- risk taker\r\n- always gamed to try new things or new ways\r\n- sees the ‘big picture' rather than focusing on details\r\n- empathetic\r\n- shows emotions easily\r\n- a dreamer\r\n- philosophical\r\n- subjective\r\n- easy-going\r\n- highly sociable\r\n- avoids conflicts\r\n- likes working with others or in a team\r\n- not too concerned about keeping to time\r\n\r\nNB\tThis does not mean that you possess all of the above traits or that you do not possess some of the characteristics of left brain dominant persons.\r\n\r\n\r\nSUITABLE CAREERS\r\n\r\nGenerally speaking, careers fall into three broad categories: \r\n\r\n- science and technology\r\n- commerce and management\r\n- arts and humanities\r\n\r\nHowever, as a right brain dominant person, you should consider careers from the last category - careers such as the following:\r\n\r\n- politician\r\n- artist\r\n- craftsman\r\n- interior designer\r\n- graphic designer\r\n- most other occupations in the art and design field\r\n- actor/actress\r\n- musician\r\n- most other occupations in the entertainment industry\r\n- copywriter\r\n- producer of TV and radio commercials\r\n- most other occupations in the advertising field\r\n- architect\r\n- draughtsman\r\n- town and regional planner\r\n- market researcher\r\n- auctioneer\r\n- beautician\r\n- game ranger\r\n- sportsman/woman\r\n- journalist\r\n- social worker\r\n- translator\r\n- public relations officer\r\n- travel agent\r\n- tour guide \r\n- chef\r\n- most other occupations in the tourist industry\r\n\r\n\r\nNB\tWhile any of the above careers may be suitable for you, you may have a preference for a career that generally suits left brain dominant people. It does not mean that a career generally considered appropriate for left brain dominant persons may not suit you or that you will not be accomplished in such a career.\r\n\r\nNB\tConduct as much research as you can when choosing a career. One of the factors you should research is the scope and prospects in the career you are thinking of choosing.\r\n\r\n\r\nCHOICE OF SUBJECTS FOR GRADE 9 LEARNERS\r\n\r\nChoosing subjects in grade 9 is always stressful. However, knowing your brain profile should make this task easier. When selecting subjects, you should have some idea of the career you want to follow. You can then select subjects that will lead you to the chosen career.\r\n\r\nThe National Curriculum Statement requires all learners in grades 10, 11 and 12 to do at least seven subjects. In order to obtain your National Senior Certificate (NSC), you must do four specified compulsory subjects and at least three elective subjects. In addition, you must obtain the minimum requirements listed below.\r\n\r\nNB\tIf you want to register for a degree at tertiary level, FOUR subjects have to be taken from the designated list. This means that it is possible to choose two subjects that are not on the designated list. Thus, it is possible to select two subjects that are not on the designated list and still register for a degree. However, it is advisable to choose subjects from the designated list as they provide good preparation for a degree. \r\n\r\n\tThe subjects on the designated and non-designated lists are recognised subjects.\r\n\r\nDESIGNATED LIST\r\n\r\n* Accounting\r\n* Agricultural Sciences\r\n* Business Studies\r\n* Dramatic Arts\r\n* Economics\r\n* Engineering Graphics and Design\r\n* Geography\r\n* History\r\n* Consumer Studies\r\n* Information Technology\r\n* Languages (one language of learning and teaching at a HIGHER EDUCATION INSTITUTION and two other recognised language subjects)\r\n* Life Sciences\r\n* Mathematics\r\n* Mathematical Literacy\r\n* Music\r\n* Physical Sciences\r\n* Religion Studies\r\n* Visual Arts\r\n\r\nNON-DESIGNATED LIST\r\n\r\n* Agricultural Management Practices\r\n* Agricultural Technology\r\n* Civil Technology\r\n* Computer Applications Technology\r\n* Dance Studies\r\n* Design\r\n* Electrical Technology\r\n* Hospitality Studies\r\n* Life Orientation\r\n* Mechanical Technology\r\n* Tourism \r\n\r\nThe COMPULSORY subjects are:\r\n\r\n* Two languages (one of which must be the language of teaching and learning (Home Language) and the other, a first additional language (Add Lang)\r\n* Mathematics OR Mathematics Literacy\r\n* Life Orientation \r\n\r\nNB\tYour school is not likely to offer all of the above subjects. \r\n\r\nMINIMUM REQUIREMENTS TO OBTAIN YOUR NATIONAL SENIOR CERTIFICATE\r\n\r\nIn order to obtain your National Senior Certificate, the following are the minimum requirements:\r\n\r\n\r\n\r\nSubjects\t\t\tMinimum Requirements\r\n\r\nTHE FOUR COMPULSORY SUBJECTS\r\n\r\nHome Language                   Obtain at least 40%\r\nAdditional Language             Obtain at least 30%\r\nMathematics OR                  Obtain at least 30%\r\nMathematics Literacy\r\nLife Orientation                Obtain at least 40%\r\n\r\nTHE THREE ELECTIVE SUBJECTS     Obtain at least 40% in one of the subjects\r\n                                Obtain at least 30% in two of the other subjects\r\n\r\nNB\tMathematics (and NOT Mathematics Literacy) is a requirement for Physical Science.\r\n\r\nMINIMUM REQUIREMENTS FOR ENTRY INTO TERTIARY INSTITUTIONS \r\n\r\nHIGHER CERTIFICATE PROGRAMME\r\n\r\nYou need a NSC\r\n\r\nDIPLOMA PROGRAMME\r\n\r\nYou need a NSC with an achievement rating of 3 (Moderate Achievement, 40 - 49%) or better in four recognised NSC subjects.\r\n\r\nDEGREE PROGRAMME\r\n\r\nYou need a NSC with an achievement rating of 4 (Adequate Achievement, 50 - 59%) or better in four DESIGNATED NSC subjects \r\n\r\nNB\tTertiary institutions may have additional minimum entry requirements for specific disciplines. Bear in mind that entrance into these institutions or into specific disciplines is determined by the points system (known as the Admissions Points Score (APS) system). The points are calculated on an achievement rating code. For example, you may receive four points for an adequate achievement rating of 4 (which is between 50% and 59%) in a particular subject. The points for each subject are calculated in this way and then added together. So, for instance, a particular faculty or discipline may have an entry requirement of 30 points. Your school will be able to provide you with the rating code table. It should be noted that the points for each achievement rating may differ from subject to subject and even from institution to institution. \r\n            It is therefore advisable to consult your guidance counsellor and/or the tertiary institution/s that you may be interested in or the Central Application Office (CAO) (which processes applications for certain universities, universities of technology and TVETs). For more information in this regard, visit http://www.cao.ac.za/.\t" +
""
+ "\r\n" + "\t\r\nNB\tYour choice of subjects will thus be determined not only by what career you want to follow but also by the subjects your school offers and any additional requirements of the tertiary institutions.\r\n\r\nSince you are RIGHT BRAIN DOMINANT, you should do well in the following elective subjects: " +
""
+ "\r\n" + "\r\nDance Studies\r\nDramatic Arts\r\nDesign \r\nEngineering Graphics & Design\r\nHospitality Studies\r\nMusic\r\nTourism\r\nVisual Arts\r\n\r\nYou should therefore consider choosing from the above subjects. Irrespective of your brain profile, you have to do the compulsory subjects. Also, bear in mind that you have to do FOUR DESIGNATED subjects to register for a degree at tertiary level.\r\n\r\nNB\tIt does not mean that you will not do well in subjects that your brain profile does not favour. With discipline and dedication, you can excel in just about any subject.\r\n\r\nNB         The above list is not exhaustive. There may be other subjects that a RIGHT BRAIN DOMINANT learner may excel in. If you do not want to choose any or some of the above subjects (again bearing in mind that you have to do FOUR DESIGNATED subjects to register for a degree at tertiary level), conduct research to find out which other subjects (offered by your school) are suitable for a learner that is RIGHT BRAIN DOMINANT. \r\n\r\nNB\tNever select subjects at school (or at a tertiary institution) or choose a career simply because your friends choose them.\r\n\r\n\r\nEXAMPLE LEARNING HUB\r\n\"Turning studying into a leisure activity\"\r\n"
+ "";
				// "R" is the right-dominant code for every right-leaning split except 14/16.
				Result = "R";

			}
			else if (LeftBr > RightBr)
			{
				// After the tie and the two exact splits, this condition is the only case left, so
				// it holds whenever it is reached. For example, 20 left and 10 right gives "L".
				ResultDescription = "You are reminded that this test is designed to identify what may be a suitable career for you to follow. It determines your dominant traits by ascertaining whether you are right and/or left brain dominant and thus which subjects you are likely to do well in and should therefore choose if you have not already done so. \r\n" +
""
+ "\r\n" + "Your result is that you are LEFT BRAIN DOMINANT. " +
""
+ "\r\n" + "\r\n" + "YOUR CHARACTERISTICS AS A LEFT BRAIN DOMINANT PERSON\r\n\r\nAs a left brain dominant person, you tend to have many of the following characteristics:\r\n\r\n- thinking oriented rather than feeling oriented\r\n- logical\r\n- rational\r\n- organized\r\n- orderly\r\n- methodical\r\n- analytical\r\n- neat and tidy\r\n- dispassionate\r\n- structured\r\n- systematic\r\n- strategic\r\n- meticulous\r\n- disciplined\r\n- sticks to routine\r\n- focuses on details rather than the 'big picture'\r\n- practical\r\n- interested in facts\r\n- has an affinity for words and numbers\r\n- avoids taking risks\r\n- reality based\r\n- objective\r\n- verbal\r\n- keen on precision and accuracy\r\n- stickler for punctuality\r\n- prefers own company (not very sociable)\r\n\r\nNB\tThis does not mean that you possess all of the above traits or that you do not possess some of the characteristics of right brain dominant persons.\r\n\r\nSUITABLE CAREERS\r\n\r\nGenerally speaking, careers fall into three broad categories: \r\n\r\n- science and technology\r\n- commerce and management\r\n- arts and humanities\r\n\r\nHowever, as a left brain dominant person, you should consider careers from the first two categories - careers such as the following:\r\n\r\n- lawyer\r\n- judge\r\n- detective\r\n- mathematician\r\n- statistician\r\n- medical doctor\r\n- dentist\r\n- optician\r\n- chemist\r\n- pharmacist\r\n- marine biologist\r\n- microbiologist\r\n- veterinarian\r\n- psychiatrist\r\n- agricultural scientist\r\n- lab technician\r\n- dietician\r\n- most other occupations in the science field\r\n- most other occupations in the health science field\r\n- chemical engineer\r\n- civil engineer\r\n- most other occupations in the engineering field\r\n- actuarial scientist\r\n- librarian\r\n- chartered accountant/accountant\r\n- economist\r\n- quantity surveyor\r\n- computer programmer\r\n- valuer or appraiser\r\n\r\nNB\tWhile any of the above careers may be suitable for you, you may have a preference for a career that generally suits right brain dominant people. It does not mean that a career generally considered appropriate for right brain dominant persons may not suit you or that you will not be accomplished in such a career.\r\n\r\nNB\tConduct as much research as you can when choosing a career. One of the factors you should research is the scope and prospects in the career you are thinking of choosing.\r\n\r\nCHOICE OF SUBJECTS FOR GRADE 9 LEARNERS\r\n\r\nChoosing subjects in grade 9 is always stressful. However, knowing your brain profile should make this task easier. When selecting subjects, you should have some idea of the career you want to follow. You can then select subjects that will lead you to the chosen career.\r\n\r\nThe National Curriculum Statement requires all learners in grades 10, 11 and 12 to do at least seven subjects. In order to obtain your National Senior Certificate (NSC), you must do four specified compulsory subjects and at least three elective subjects. In addition, you must obtain the minimum requirements listed below.\r\n\r\nNB\tIf you want to register for a degree at tertiary level, FOUR subjects have to be taken from the designated list. This means that it is possible to choose two subjects that are not on the designated list. Thus, it is possible to select two subjects that are not on the designated list and still register for a degree. However, it is advisable to choose subjects from the designated list as they provide good preparation for a degree. \r\n\r\n\tThe subjects on the designated and non-designated lists are recognised subjects.\r\n\r\nDESIGNATED SUBJECTS\r\n\r\n* Accounting\r\n* Agricultural Sciences\r\n* Business Studies\r\n* Dramatic Arts\r\n* Economics\r\n* Engineering Graphics and Design\r\n* Geography\r\n* History\r\n* Consumer Studies\r\n* Information Technology\r\n* Languages (one language of learning and teaching at a HIGHER EDUCATION INSTITUTION and two other recognised language subjects)\r\n* Life Sciences\r\n* Mathematics\r\n* Mathematical Literacy\r\n* Music\r\n* Physical Sciences\r\n* Religion Studies\r\n* Visual Arts\r\n\r\nNON-DESIGNATED LIST\r\n\r\n* Agricultural Management Practices\r\n* Agricultural Technology\r\n* Civil Technology\r\n* Computer Applications Technology\r\n* Dance Studies\r\n* Design\r\n* Electrical Technology\r\n* Hospitality Studies\r\n* Life Orientation\r\n* Mechanical Technology\r\n* Tourism \r\n\r\nThe COMPULSORY subjects are:\r\n\r\n* Two languages (one of which must be the language of teaching and learning (Home Language) and the other, a first additional language (Add Lang)\r\n* Mathematics OR Mathematics Literacy\r\n* Life Orientation (forms part of the recognised subjects and not designated subjects)\r\n\r\nNB\tYour school is not likely to offer all of the above subjects. \r\n\r\n\r\nMINIMUM REQUIREMENTS TO OBTAIN YOUR NATIONAL SENIOR CERTIFICATE\r\n\r\nIn order to obtain your National Senior Certificate, the following are the minimum requirements:\r\n\r\n\r\nSubjects\t\t\tMinimum Requirements\r\n\r\nTHE FOUR COMPULSORY SUBJECTS\r\n\r\nHome Language                   Obtain at least 40%\r\nAdditional Language             Obtain at least 30%\r\nMathematics OR                  Obtain at least 30%\r\nMathematics Literacy\r\nLife Orientation                Obtain at least 40%\r\n\r\nTHE THREE ELECTIVE SUBJECTS     Obtain at least 40% in one of the subjects\r\n                                Obtain at least 30% in two of the other subjects\r\n\r\nNB\tMathematics (and NOT Mathematics Literacy) is a requirement for Physical Science.\r\n\r\nMINIMUM REQUIREMENTS FOR ENTRY INTO TERTIARY INSTITUTIONS \r\n\r\nHIGHER CERTIFICATE PROGRAMME\r\n\r\nYou need a NSC\r\n\r\nDIPLOMA PROGRAMME\r\n\r\nYou need a NSC with an achievement rating of 3 (Moderate Achievement, 40 - 49%) or better in four recognised NSC subjects.\r\n\r\nDEGREE PROGRAMME\r\n\r\nYou need a NSC with an achievement rating of 4 (Adequate Achievement, 50 - 59%) or better in four DESIGNATED NSC subjects \r\n\r\n\r\nNB\tTertiary institutions may have additional minimum entry requirements for specific disciplines. Bear in mind that entrance into these institutions or into specific disciplines is determined by the points system (known as the Admissions Points Score (APS) system). The points are calculated on an achievement rating code. For example, you may receive four points for an adequate achievement rating of 4 (which is between 50% and 59%) in a particular subject. The points for each subject are calculated in this way and then added together. So, for instance, a particular faculty or discipline may have an entry requirement of 30 points. Your school will be able to provide you with the rating code table. \r\n            It should be noted that the points for each achievement rating may differ from subject to subject and even from institution to institution. It is therefore advisable to consult your guidance counsellor and/or the tertiary institution/s that you may be interested in or the Central Application Office (CAO) (which processes applications for certain universities, universities of technology and TVETs). For more information in this regard, visit http://www.cao.ac.za/." +
""
+ "\r\n" + "\t\r\nNB\tYour choice of subjects will thus be determined not only by what career you want to follow but also by the subjects your school offers and any additional requirements of the tertiary institutions.\r\n\r\n\t\t" +
""
+ "\r\n" + "Since you are LEFT BRAIN DOMINANT, you should do well in the following subjects: \r\n\r\nAccounting\r\nAgricultural Sciences\r\nBusiness Studies\r\nConsumer Studies\r\nEconomics\r\nHistory\r\nInformation Technology\r\nPhysical Science\r\nReligion Studies\r\n\r\nYou should therefore consider choosing from the above subjects. Irrespective of your brain profile, you have to do the compulsory subjects. Also, bear in mind that you have to do FOUR DESIGNATED subjects to register for a degree at tertiary level.\r\n\r\nNB\tIt does not mean that you will not do well in subjects that your brain profile does not favour. With discipline and dedication, you can excel in just about any subject.\r\n\r\nNB         The above list is not exhaustive. There may be other subjects that a LEFT BRAIN DOMINANT learner may excel in. If you do not want to choose any or some of the above subjects (again bearing in mind that you have to do FOUR DESIGNATED subjects to register for a degree at tertiary level), conduct research to find out which other subjects (offered by your school) are suitable for a learner that is LEFT BRAIN DOMINANT. \r\n\r\nNB\tNever select subjects at school (or at a tertiary institution) or choose a career simply because your friends choose them.\r\n\r\n\r\nEXAMPLE LEARNING HUB\r\n\"Turning studying into a leisure activity\"\r\n\r\n\r\n"
+ "";
				// "L" covers every left-leaning split except 16/14, which went to the balanced
				// branch.
				Result = "L";

			}

			// The report is plain text: a header with the code and both counts, then the chosen
			// description, then a footer with the generation time.
			string outstring = "";
			outstring = outstring + "\n\n" + "     Profile Result: \n";
			// App.UserName is joined as it is. A null name joins as an empty string, so the
			// greeting still builds.
			outstring = outstring + "\n    Hi " + App.UserName + ", your Left- Right Brain Profile result is: " + Result + "\n";
			// The counts are printed under the code so that the figures behind the chosen branch
			// are visible. For example, "Left Brain: 14" and "Right Brain: 16" appear with the
			// code RL.
			outstring = outstring + "     Left Brain: " + LeftBr.ToString() + "\n";
			outstring = outstring + "     Right Brain: " + RightBr.ToString() +"\n";
			outstring = outstring + ResultDescription;
			outstring = outstring + "\n\n\n";
			outstring = outstring + "This report was generated by Brain Profiler to Select a Suitable Career.\n";
			outstring = outstring + "        (Brain Profiler to choose a Suitable Career Version 1.droid made by Alex Sample 555 010 0199)\n";
			// DateTime.Now.ToString() uses the device's local time in the current culture's
			// format, so the layout of this timestamp depends on the device settings.
			outstring = outstring + "           on " + DateTime.Now.ToString() + "\n";

			// The report and heading are set on App before the result page is created, so they are
			// already in place when that page is pushed.
			App.generatedResult = outstring;
			App.ReportHeading = "🧠 Brain Profiler: Result";
			// The result page is pushed first and this page is then removed. The quiz page leaves
			// the navigation stack, so going back from the result page does not return to the
			// finished quiz.
			await Navigation.PushAsync(new resultPage());
			Navigation.RemovePage(this);
		}
	}

	/// <summary>
	/// Stores "a" for the question shown, which the counter label identifies, and enables Next. The
	/// letter later forms the key lookup in CalcResultsAsync: question 7 answered here makes it
	/// search for "7a". Picking again writes to the same slot, so only the last choice for each
	/// question counts.
	/// </summary>
	private void checkchangeA(object sender, CheckedChangedEventArgs e)
	{
		// The counter label only ever holds digits written by this page, so int.Parse does not
		// fail here. It must stay within 1..30 to fit Antw.
		int index = int.Parse(lblCountr.Text);
		Antw[index ] = "a";
		cmdNext.IsEnabled = true;	
		// Asks the button's platform handler to reapply its Background mapping, so the button's
		// appearance refreshes to match the new IsEnabled state.
		cmdNext.Handler.UpdateValue("Background");
	}

	/// <summary>
	/// Works like checkchangeA for option b. It stores "b" at the counter's index and enables Next,
	/// so scoring will look for a key line with the question number followed by b.
	/// </summary>
	private void checkchangeB(object sender, CheckedChangedEventArgs e)
	{
		int index = int.Parse(lblCountr.Text);
		// The last write wins: switching from a to b on the same question replaces "a" in that
		// slot with "b".
		Antw[index ] = "b";
		cmdNext.IsEnabled = true;
		cmdNext.Handler.UpdateValue("Background");
	}

}
#pragma warning restore CS1591
