/*
 * Defines the exceptions of this namespace. All derive from WeldaRoException and split into two
 * branches, IntentionalException and UnIntentionalException, so a handler can catch one branch or
 * the base. A few types carry extra data for whoever catches them: two-factor images and question
 * parameters, a URL, or a request body together with a command result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Weldaro
{
    /// <summary>
    /// Catching this type catches every exception declared here.
    /// </summary>
    public class WeldaRoException : System.Exception
    {
        public WeldaRoException(string message) : base(message) { }
    }

    /// <summary>
    /// Twenty-three of the types below derive from this branch, ResponseException among them.
    /// </summary>
    public class IntentionalException : WeldaRoException
    {
        public IntentionalException(string message) : base(message) { }
    }

    /// <summary>
    /// Only NotLoginException and ParseException derive from this branch, so a catch on
    /// IntentionalException does not see them.
    /// </summary>
    public class UnIntentionalException : WeldaRoException
    {
        public UnIntentionalException(string message) : base(message) { }
    }

    public class LoginException : IntentionalException
    {
        public LoginException(string message) : base(message) { }
    }

    /// <summary>
    /// The constructor sets only the message. Require2FA, Auth2FAImages, Param and Param2 stay at
    /// their defaults until the thrower assigns them, so Auth2FAImages may be null.
    /// </summary>
    public class LoginAuth2FAException : IntentionalException
    {
        public bool Require2FA;
        public List<string> Auth2FAImages;

        public string Param;                       // futu秘密の質問
        public string Param2;                       // futu秘密の質問 3択の答えを盛る猶予持たせる値
        public LoginAuth2FAException(string message) : base(message) { }
    }

    // ログイン画面にて NPS iMobileの場合
    public class LoginBrowserRequiredException : IntentionalException
    {
        /// <summary>
        /// Stays null unless the thrower assigns it.
        /// </summary>
        public string Url;
        public LoginBrowserRequiredException(string message) : base(message) { }
    }

    public class RiskBaseRequiredException : IntentionalException
    {
        public RiskBaseRequiredException(string message) : base(message) { }
    }

    public class NotLoginException : UnIntentionalException
    {
        public NotLoginException(string message) : base(message) { }
    }

    public class ResponseException : IntentionalException
    {
        public ResponseException(string message) : base(message) { }
    }
    
    public class ParseException : UnIntentionalException
    {
        public ParseException(string message) : base(message) { }
    }

    public class LogoutException : IntentionalException
    {
        public LogoutException(string message) : base(message) { }
    }
    public class CancelOrderException : IntentionalException
    {
        public CancelOrderException(string message) : base(message) { }
    }
    public class GetPortfolioException : IntentionalException
    {
        public GetPortfolioException(string message) : base(message) { }
    }
    public class GetOrderException : IntentionalException
    {
        public GetOrderException(string message) : base(message) { }
    }

    public class CorrectOrderException : IntentionalException
    {
        public CorrectOrderException(string message) : base(message) { }
    }
    public class CloseOrderException : IntentionalException
    {
        public CloseOrderException(string message) : base(message) { }
    }
    /// <summary>
    /// Keeps the request body passed to the constructor. SourceCommandResult is set only by
    /// assignment and keeps its default until then.
    /// </summary>
    public class AdditionalAuthException : IntentionalException
    {
        public AdditionalAuthException(string message, string reqBody) : base(message)
        {
            ReqBody = reqBody;
        }

        public string ReqBody { get; set; }
        public baseBrokerManager.CommandResult SourceCommandResult { get; set; }
    }

 
    public class AdditionalAuthFailedException : IntentionalException
    {
        public AdditionalAuthFailedException(string message) : base(message) { }
    }

    /// <summary>
    /// Has the same shape as AdditionalAuthException but is a separate type, so catching one does
    /// not catch the other.
    /// </summary>
    public class AdditionalOrderAuthException : IntentionalException
    {
        public AdditionalOrderAuthException(string message, string reqBody) : base(message)
        {
            ReqBody = reqBody;
        }

        public string ReqBody { get; set; }
        public baseBrokerManager.CommandResult SourceCommandResult { get; set; }
    }

    public class AdditionalOrderAuthFailedException : IntentionalException
    {
        public AdditionalOrderAuthFailedException(string message) : base(message) { }
    }

    public class OpenOrderException : IntentionalException
    {
        public OpenOrderException(string message) : base(message) { }
    }
    public class ActualOrderException : IntentionalException
    {
        public ActualOrderException(string message) : base(message) { }
    }

    public class MaintenanceException : IntentionalException
    {
        public MaintenanceException(string message) : base(message) { }
    }
    // 他でログオンしている みんなコレ
    public class BelsaviaDuplicateLoginException : IntentionalException
    {
        public BelsaviaDuplicateLoginException(string message) : base(message) { }
    }

    public class CancelIPOOrderException : IntentionalException
    {
        public CancelIPOOrderException(string message) : base(message) { }
    }

    public class OpenIPOOrderException : IntentionalException
    {
        public OpenIPOOrderException(string message) : base(message) { }
    }

    public class CorrectIPOOrderException : IntentionalException
    {
        public CorrectIPOOrderException(string message) : base(message) { }
    }
    public class BrokerSpecificException : IntentionalException
    {
        public BrokerSpecificException(string message) : base(message) { }
    }

}
