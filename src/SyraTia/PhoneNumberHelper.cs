using System;
using RennoZa.Common;
using RennoZa.Common.History;

namespace SyraTia {
  ///<summary>
  ///Class providing different phone number helper function
  ///</summary>
  partial class PhoneNumberHelper {
    #region PhoneNormalizerServices
    ///<summary>
    ///Checks whether phone number is empty
    ///</summary>
    ///<param name="phone">telephon number ot test</param>
    ///<returns>true if it is empty</returns>
    internal static bool isEmptyPhoneNumber(string phone) {
      if (phone.Length == 0 || phone.Length == 1 && (phone [0] == '+' || phone [0] == '0') || phone.Length == 2 && phone == "00" || phone.Length == 3 && phone == "011"){
        return true;
      }
      return false;
    }
    ///<summary>
    ///Normalizes phone number
    ///</summary>
    ///<param name="textToNormalize">number ot normalize</param>
    ///<returns>normalized number</returns>
    internal static string normalizePhoneNumber(string textToNormalize) {
      if (String.IsNullOrEmpty(textToNormalize))
        return "";
      string printedText = textToNormalize;
      if (printedText.Length > 0 && printedText.Substring(0, 1) == "+") { printedText = printedText.Substring(1); }
      else if (printedText.Length > 1 && printedText.Substring(0, 2) == "00") { printedText = printedText.Substring(2); }
      else if (printedText.Length > 2 && printedText.Substring(0, 3) == "011") { printedText = printedText.Substring(3); }
      else if (printedText.Length > 0 && printedText.Substring(0, 1) == "0") { printedText = printedText.Substring(1); }
      //Trimming leading spaces
      printedText = printedText.TrimStart(new char[] { ' ' });

      return printedText;
    }
    #endregion //PhoneNormalizerServices 
  } //class PhoneNumberHelper
} //namespace SyraTia
