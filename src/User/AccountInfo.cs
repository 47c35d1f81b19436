/*
 * Carries the signed-in account's details as one line of text. ToString writes ten fields joined
 * by '´', and LoadText splits them back by the same positions, so the two methods must keep the
 * same field order.
 */
using System;
using System.Text;
using Zenlanix.Standard;

namespace Zenlanix.Fleet.Services.User
{
  //用戶登入後的訊息
	public class AccountInfo : TextableDTO
	{
    private const char SPLITCHAR = '´';

    public string UID { get; set; }
    public string ID { get; set; }
    public string Name {get; set; }
    public string Email {get; set; }
    public string Mobile {get; set; }
    public string TextAddress {get; set; }
    public string CompanyID {get; set; }
    public string CompanyName {get; set; }
    public string CompanyType {get; set; }
    public LoginVerifyTypes LoginVerifyType {get; set; }
		
    /// <summary>
    /// Positions 0 to 8 are taken as plain strings. Position 9 is the LoginVerifyType as its
    /// integer value, which ToString writes with an (int) cast, so the enum survives the round
    /// trip.
    /// </summary>
    public override void LoadText(string txt) 
    {
      var ss = txt.Split(SPLITCHAR);
      UID = ss[0];
      ID = ss[1];
      Name = ss[2];
      Email = ss[3];
      Mobile = ss[4];
      TextAddress = ss[5];
      CompanyID = ss[6];
      CompanyName = ss[7];
      CompanyType = ss[8];
      LoginVerifyType = (LoginVerifyTypes) ParseInt32(ss[9]);
    }
    public override void ToString (StringBuilder sb)
    {
      Append(sb, UID);
      Append(sb, SPLITCHAR, ID);
      Append(sb, SPLITCHAR, Name);
      Append(sb, SPLITCHAR, Email);
      Append(sb, SPLITCHAR, Mobile);
      Append(sb, SPLITCHAR, TextAddress);
      Append(sb, SPLITCHAR, CompanyID);
      Append(sb, SPLITCHAR, CompanyName);
      Append(sb, SPLITCHAR, CompanyType);
      Append(sb, SPLITCHAR, (int)LoginVerifyType);
    }
	}
  
}
