/*
 * Packs a login reply into one 'ª'-separated line and reads it back. The account is nested in slot
 * 6 and the terms of use in slot 7.
 */
using System;
using System.Text;

namespace Zenlanix.Fleet.Services.User
{
  public class LoginResult2 : Zenlanix.Standard.TextableDTO
	{
    private const char SPLITCHAR = 'ª';
    
    public string ErrorMessage { get; set; }
		public int ErrorCode { get; set; }
    public string Token { get; set; }
    public string SessionId { get; set; }
    public LoginSteps NextStep { get; set; }
    public AccountInfo User { get; set; }
    public Tuple<int, string> TermOfUse { get; set;}
    public bool NeedVerifyCode { get; set;}

    /// <summary>
    /// Slots are read by position in the order ToString writes them: error code, message, session
    /// id, next step as an integer, the verify flag as "1", token, account text, then terms. A
    /// blank slot 6 or 7 leaves User or TermOfUse unset.
    /// </summary>
    public override void LoadText(string txt) 
    {
      var ss = txt.Split(SPLITCHAR);
      ErrorCode = ParseInt32(ss[0]);
      ErrorMessage = ss[1];
      SessionId = ss[2];
      NextStep = (LoginSteps) ParseInt32(ss[3]);
      NeedVerifyCode = ss[4] == "1";
      Token = ss[5];
      if (!string.IsNullOrWhiteSpace(ss[6])) 
      {
        User = new AccountInfo();
        User.LoadText(ss[6]);
      }

      if (!string.IsNullOrWhiteSpace(ss[7]))
      {
        // Splits at the first '=', so the text after it may itself contain '='. For example,
        // "3=terms?a=b" gives version 3 and "terms?a=b".
        var i = ss[7].IndexOf('='); //version
        var version = ParseInt32(ss[7].Substring(0, i));
        string url = ss[7].Substring(i + 1);
        TermOfUse = new Tuple<int, string>(version,url);
      }
    }
    public override void ToString (StringBuilder sb)
    {
      Append(sb, ErrorCode);
      Append(sb, SPLITCHAR, ErrorMessage);
      Append(sb, SPLITCHAR, SessionId);
      Append(sb, SPLITCHAR, (int)NextStep);
      Append(sb, SPLITCHAR, NeedVerifyCode?"1":"0");
      Append(sb, SPLITCHAR, Token);
      Append(sb, SPLITCHAR, User==null?string.Empty:User.ToString());
      if (TermOfUse==null) {
        Append(sb, SPLITCHAR, string.Empty);
      }else {
        string verinfo=String.Format ("{0}={1}",TermOfUse.Item1,TermOfUse.Item2);
        Append(sb, SPLITCHAR, verinfo );
      }
    }
	}
}
