/*
 * Shows welcome text. On SendEmails it checks the typed address, saves the typed name as
 * player_name, and sends two mails over SMTP with credentials read from environment variables. The
 * first mail announces the new user to a fixed recipient with the address, name and language
 * details, and the second welcomes the player. After both sends it loads the menu. An address that
 * fails the check is replaced in its field by a prompt.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Net;
using System.Net.Mail;
using UnityEngine.SceneManagement;


public class pc_wel : MonoBehaviour {
    

    public TextAsset cont;
    public Text cont_txt;
    public InputField input_name;

    public InputField input_mail;

    
    private string p_name;

    
    private string p_mail;
    
    private string topic;
	MailMessage mail2 = new MailMessage();
    MailMessage mail3 = new MailMessage();
    private bool corr;
    public Color32 red;
    // Use this for initialization
    void Start () {
        cont_txt.text = cont.text;
	}
	
	public void SendEmails()
	{
        topic = " PC";
        p_mail = input_mail.text;
        p_name = input_name.text;


        // Requires an @ past the first character and an address that MailAddress can read.
        if (p_mail.IndexOf('@') > 0 && MailAddress.TryCreate(p_mail, out _))
        {
            // The loading scene is added on top while the synchronous sends run, and the
            // single-mode menu load below then replaces every open scene.
            SceneManager.LoadScene("loading", LoadSceneMode.Additive);
            PlayerPrefs.SetString("player_name", p_name);
			// Mail objects are fields, so To is cleared before each call adds its recipient.
			mail2.From = new MailAddress("postmaster@YOUR_MAILGUN_DOMAIN");
			mail2.To.Clear();
			mail2.To.Add("owner@studio.example");
			
			
			// When SMTP_HOST is unset, the default host is used; port 587 with EnableSsl makes
			// SmtpClient use STARTTLS.
			SmtpClient smtp2 = new SmtpClient(System.Environment.GetEnvironmentVariable("SMTP_HOST") ?? "smtp.mailgun.org");
			smtp2.Port = 587;    //465 or 587
			
            mail2.Subject = "New User Flight Simulator" + topic;
			// The body joins the address, the name, the system language and the saved lan_name,
			// separated by spaces.
			mail2.Body = p_mail+ " " +p_name+ "  "+ Application.systemLanguage+ "  "+ PlayerPrefs.GetString("lan_name");
			smtp2.Credentials = new System.Net.NetworkCredential(System.Environment.GetEnvironmentVariable("SMTP_USER"), System.Environment.GetEnvironmentVariable("SMTP_PASSWORD"));

			
			smtp2.EnableSsl = true;
			// Send throws on failure, so a failed first mail skips the welcome mail and the menu
			// load.
			smtp2.Send(mail2);

            mail3.From = new MailAddress("postmaster@YOUR_MAILGUN_DOMAIN");
            mail3.To.Clear();
            mail3.To.Add(p_mail);


            SmtpClient smtp3 = new SmtpClient(System.Environment.GetEnvironmentVariable("SMTP_HOST") ?? "smtp.mailgun.org");
            smtp3.Port = 587;    //465 or 587

            mail3.Subject = "Welcome to 2d flight simulator";
            mail3.Body = "Dear " + p_name + ",\nThank you for downloading 2d flight simulator, this mail is to confirm that you are properly registered. Please do not reply. In case that you have some issues please write to support@studio.example.\nThanks, and best regards,\nSam";

            smtp3.Credentials = new System.Net.NetworkCredential(System.Environment.GetEnvironmentVariable("SMTP_USER"), System.Environment.GetEnvironmentVariable("SMTP_PASSWORD"));


            smtp3.EnableSsl = true;
            smtp3.Send(mail3);



            Debug.Log(mail2);
			
			
			Debug.Log("success");
            SceneManager.LoadScene("Menú");


		}
        else {
            Debug.Log("nope");
            input_mail.text = "Please Provide a valid Mail Adress";
        }
	}


    
    public void Privacy()

    {
        Application.OpenURL("http://studio.example/cond.html");
    }
}
