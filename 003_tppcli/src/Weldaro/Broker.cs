/*
 * Declares the base class for a securities broker connection together with the data types its
 * operations exchange: positions, orders, today's fills, summaries, IPO offerings, saved orders
 * and futures contract-month lists. Derived brokers override the virtual login, query and order
 * methods. The base versions either return true or empty results, or first throw NotLoginException
 * while the stock or futures session flag is false. Login state lives in IsReady and
 * FutureIsReady, whose protected setters raise change events only on a real transition. SavedOrder
 * can arm a short timer for a deferred order when its SpecificTime is near. GengetuManager keeps
 * per-futures-kind month lists with code and name lookups that round-trip through JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Security.Policy;
using System.Text;
using System.Text.RegularExpressions;
using static Weldaro.Broker;
using static Weldaro.Broker.Position;
using static Weldaro.Broker.SavedOrder;
using static Weldaro.Broker.TodaysContract;
using static Weldaro.baseBrokerManager;
using static Weldaro.baseEngine;

namespace Weldaro
{
	/// <summary>
	/// Holds the stock and futures session flags, trace helpers and account callbacks, and supplies
	/// default implementations that derived brokers override; the nested data types used by those
	/// overrides are declared inside it.
	/// </summary>
	public class Broker
	{
		// ログイン要求前に表示するプログレスの処理
		public delegate bool	PreLoginDg();
		/// <summary>
		/// Raised by the IsReady setter with this broker's BrokerType and the new stock-session
		/// value; subscribers see only real transitions because the setter returns early when the
		/// value is unchanged.
		/// </summary>
		public event Action<baseBrokerManager.BrokerTypeArgument, bool> IsReadyChangedFunctions;
		/// <summary>
		/// Futures counterpart, raised from the FutureIsReady setter with the same arguments.
		/// </summary>
		public event Action<baseBrokerManager.BrokerTypeArgument, bool> FutureIsReadyChangedFunctions;
		public event Action<OrderCollection> NotifyOrderEvent;

		/// <summary>
		/// Forwards the collection unchanged to NotifyOrderEvent; with no subscribers the
		/// null-conditional call does nothing.
		/// </summary>
		public void OrderChildNotifyRecieved( OrderCollection oc )
		{ 
			NotifyOrderEvent?.Invoke( oc );
		}

		/// <summary>
		/// Backing field for IsReady; a derived class that writes it directly changes the value
		/// without raising IsReadyChangedFunctions.
		/// </summary>
		protected bool isReady = false;

		public baseBrokerManager.BrokerTypeArgument BrokerType;

		public GengetuManager BrokerGengetuManager = new GengetuManager();

		public bool IsReady 
		{
			get
			{
				return isReady;
			}
			// Only this class and derived ones can change login state; the field is updated before
			// the event fires, so handlers reading IsReady see the new value.
			protected set
			{
				// object.Equals on two booleans compares their values, so setting true while
				// already true returns here and raises nothing.
				if ( object.Equals( isReady, value ) ) return;
				isReady = value;
				IsReadyChangedFunctions?.Invoke( BrokerType, isReady );
			}
		}

		protected bool futureIsReady = false;
		/// <summary>
		/// 先物ブローカーがログインしていたらtrue
		/// </summary>
		public bool FutureIsReady
		{
			get
			{
				return futureIsReady;
			}
			// Same change-only rule as IsReady: the field is written first, then
			// FutureIsReadyChangedFunctions receives BrokerType and the new value.
			protected set
			{
				if ( object.Equals( futureIsReady, value ) ) return;
				futureIsReady = value;
				FutureIsReadyChangedFunctions?.Invoke( BrokerType, futureIsReady );
			}
		}

		/// <summary>
		/// Separate engine references for the stock and futures sides; both start null and the base
		/// class never reads them.
		/// </summary>
		public baseEngine engine = null;
		public baseEngine engineFuture = null;
		/// <summary>
		/// Its three RegistInfo methods have the same signature as the AccountRegistInfo delegates,
		/// so they can be passed to the ParserHave... methods as method groups.
		/// </summary>
		protected Broker.Parser parser;
		/// <summary>
		/// Optional hook; null by default and not invoked anywhere in this class.
		/// </summary>
		public Broker.PreLoginDg PreLogin = null;

		/// <summary>
		/// ログイン前にアカウントの情報を必要とするブローカーがあるので、ログイン時点で取得できるよう関数化して保持
		/// </summary>
		public Func<AccountSetting> AccountSettingGetFunc = null;
		/// <summary>
		/// Wraps brokerAccountRegistInfo, which starts as an AccountRegistInfo with all three flags
		/// false, so reads return null only if a caller assigns null.
		/// </summary>
		public Broker.AccountRegistInfo BrokerRegistInfo
		{
			set { brokerAccountRegistInfo = value; }
			get { return brokerAccountRegistInfo; }
		}
		public DateTime LastAccess;
		public string endPoints = "";
		protected Broker.AccountRegistInfo brokerAccountRegistInfo = new Broker.AccountRegistInfo();

		/// <summary>
		/// Options passed to Login and FutureLogin; the base implementations ignore them.
		/// PreLogined defaults to false and the notice-stop flag to true.
		/// </summary>
		public class LoginArguments
		{
			public bool					PreLogined = false;
			public bool					SBIUsePasskey = false;
			public bool					GMOUsePasskey = false;
			public bool					SBIStopLoginWhenNotice = true;

			public LoginArguments()
			{				
			}
		}
		/// <summary>
		/// Adds a redirect string for OAuth-style logins; being a LoginArguments, it goes through
		/// the same Login and FutureLogin signatures.
		/// </summary>
		public class OauthLoginArguments : LoginArguments
		{
			public string				RedirectString
			{
				get;
				set;
			}

			public OauthLoginArguments()
			{
			}
		}

		/// <summary>
		/// Summary entry names per item kind; nothing here initialises it, so it must be assigned
		/// before InitSummary runs, or the ContainsKey call throws.
		/// </summary>
		public Dictionary<Definitions.ItemKind, List<string>> SummaryNames;
		/// <summary>
		/// Ensures Stock and Future keys exist, adding empty lists only where a key is absent and
		/// keeping any list already present, so later code can index both kinds without a
		/// missing-key exception.
		/// </summary>
		public virtual void InitSummary()
		{
			if ( !SummaryNames.ContainsKey( Definitions.ItemKind.Stock ) )
			{
				SummaryNames[Definitions.ItemKind.Stock] = new List<string>();
			}
			if ( !SummaryNames.ContainsKey( Definitions.ItemKind.Future ) )
			{
				SummaryNames[Definitions.ItemKind.Future] = new List<string>();
			}
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the TraceSource exists before the
		/// encoding provider is registered and the account callback is stored.
		/// </summary>
		public Broker( Func<AccountSetting> acSet ) : this()
		{
			// Encodingのサポート対象のエンコーディングが増えるように指定する. EUCができない環境で今回初めてこの記述を付けたのでc#で開発してきた人達がわからないとまずいと思っての記述
			// https://docs.microsoft.com/ja-jp/dotnet/api/system.text.encodingprovider
			Encoding.RegisterProvider( CodePagesEncodingProvider.Instance );
			// May be null; nothing in this class calls it.
			AccountSettingGetFunc = acSet;
		}

		public Broker()
		{
			// Names the trace source after the runtime type's full name, so each derived broker
			// gets its own source, and opens the switch to every level.
			TraceSource = new TraceSource( this.GetType().ToString() );
			TraceSource.Switch.Level = SourceLevels.All;
		}

		public TraceSource TraceSource { get; set; }

		/// <summary>
		/// Each trace helper looks up the broker name from the runtime type on every call and
		/// prefixes the message with it in square brackets.
		/// </summary>
		public void TraceInformation( string message )
		{
			string name = baseBrokerManager.GetBrokerName( this.GetType() );
			TraceSource.TraceEvent( TraceEventType.Information, 0, "[" + name + "]" + message ); // what TraceInformation does; Mono 6.8 leaves TraceInformation empty
		}
		/// <summary>
		/// Uses TraceData with the Verbose event type; the switch set to All in the constructor
		/// lets it through.
		/// </summary>
		public void TraceVerbose( string message )
		{
			string name = baseBrokerManager.GetBrokerName( this.GetType() );
			TraceSource.TraceData( TraceEventType.Verbose, 0, "[" + name + "]" + message );
		}
		/// <summary>
		/// Goes out through TraceData with the Critical event type.
		/// </summary>
		public void TraceDebug( string message )
		{
			string name = baseBrokerManager.GetBrokerName( this.GetType() );
			TraceSource.TraceData( TraceEventType.Critical, 0, "[" + name + "]" + message );
		}

		/// <summary>
		/// Collapses the four long margin labels into their short forms, e.g. 信用新規買 becomes 信新買;
		/// any other text, null included, comes back unchanged, so an already short label passes
		/// through as is.
		/// </summary>
		public static string StandardizationBaibaiKubun( string baibaiKubun )
		{
			if ( baibaiKubun == "信用新規買" ) return "信新買";
			if ( baibaiKubun == "信用新規売" ) return "信新売";
			if ( baibaiKubun == "信用返済売" ) return "信返売";
			if ( baibaiKubun == "信用返済買" ) return "信返買";
			return baibaiKubun;
		}

		/// <summary>
		/// Maps only the exact text なし to 条件なし; every other value passes through unchanged.
		/// </summary>
		public static string StandardizationOrderCondition( string orderCondition )
		{
			if ( orderCondition == "なし" ) return "条件なし";
			return orderCondition;
		}

		/// <summary>
		/// Abstract HTML parser contract for a derived broker: three account-registration checks
		/// and two page parsers that return summary and order collections.
		/// </summary>
		public abstract class Parser
		{
			protected Parser()
			{
			}
			public abstract bool RegistInfoHaveMargin( string html );
			public abstract bool RegistInfoHaveFuture( string html );
			public abstract bool RegistInfoIsTokutei( string html );

			public abstract SummaryCollection Summary( string html, List<string> names );
			public abstract OrderCollection Order( string html );
		}
		//--- 委託 コマンド群 --

		/// <summary>
		/// 外部認証
		/// </summary>
		/// <param name="authParam"></param>
		/// <returns></returns>
		/// <exception cref="NotLoginException"></exception>
		public virtual bool Login( LoginArguments arg )
		{
			// The base login succeeds without doing anything and does not set IsReady; the gated
			// methods below keep throwing until a derived broker sets IsReady itself.
			return true;
		}
		/// <summary>
		/// 先物
		/// </summary>
		/// <returns></returns>
		public virtual bool FutureLogin( LoginArguments arg )
		{
			// Same for the futures session: returns true without touching FutureIsReady.
			return true;
		}

		/// <summary>
		/// 追加認証（便宜上Auth2FAメソッドで定義するが2FAは基本的には必要、追加認証が必要ということ）
		/// </summary>
		/// <param name="authParam"></param>
		/// <returns></returns>
		/// <exception cref="NotLoginException"></exception>
		public virtual bool Auth2FA( CommandAuth2FA.AbstructAuth2FAParam authParam )
		{
			// The default treats the extra authentication step as passed.
			return true;
		}
		/// <summary>
		/// Both additional-auth hooks ignore their inputs and return a new default CommandResult
		/// unless overridden.
		/// </summary>
		public virtual CommandResult AdditionalAuth( string reqBody, string AuthCode, CommandResult sourceCommandResult )
		{
			return new CommandResult();
		}
		public virtual CommandResult AdditionalOrderAuth( string reqBody, CommandResult sourceCommandResult )
		{
			return new CommandResult();
		}

		/// <summary>
		/// The default heartbeats create new result objects without contacting anything.
		/// </summary>
		public virtual CommandResultHeartBeat HeartBeat()
		{
			return new CommandResultHeartBeat();
		}
		public virtual CommandResultFutureHeartBeat FutureHeartBeat()
		{
			return new CommandResultFutureHeartBeat();
		}

		/// <summary>
		/// Both logout defaults return true and leave IsReady and FutureIsReady unchanged.
		/// </summary>
		public virtual bool Logout()
		{
			return true;
		}
		public virtual bool FutureLogout()
		{
			return true;
		}

		/// <summary>
		/// Performs only the login check, throwing NotLoginException when IsReady is false; it
		/// changes nothing else.
		/// </summary>
		public virtual void GetGengetu()
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
		}
		/// <summary>
		/// Stock queries check IsReady and futures queries check FutureIsReady. The two flags are
		/// independent, so a broker logged in for futures only still throws here.
		/// </summary>
		public virtual SummaryCollection GetSummary()
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new SummaryCollection( Definitions.ItemKind.Stock );
		}
		public virtual SummaryCollection GetFutureSummary()
		{
			if ( FutureIsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new SummaryCollection( Definitions.ItemKind.Future );
		}
		/// <summary>
		/// The defaults return empty collections tagged with BrokerTypeArgument.なし rather than this
		/// broker's BrokerType, so the tag does not identify this broker unless an override sets
		/// it.
		/// </summary>
		public virtual Broker.PositionCollection GetGenbutuPortfolio()
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new Broker.PositionCollection( BrokerTypeArgument.なし, PositionCollection.PositionTypeArg.現物 );
		}
		public virtual PositionCollection GetMarginPortfolio()
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new PositionCollection( BrokerTypeArgument.なし, PositionCollection.PositionTypeArg.信用 );
		}
		public virtual PositionCollection GetFuturePortfolio()
		{
			if ( FutureIsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new PositionCollection( BrokerTypeArgument.なし, PositionCollection.PositionTypeArg.先物 );
		}

		public virtual OrderCollection GetAllOrders()
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new OrderCollection( BrokerTypeArgument.なし, Weldaro.Definitions.ItemKind.None );
		}
		public virtual OrderCollection GetEnableOrders()
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new OrderCollection( BrokerTypeArgument.なし, Weldaro.Definitions.ItemKind.None );
		}
		public virtual OrderCollection GetFutureAllOrders()
		{
			if ( FutureIsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new OrderCollection( BrokerTypeArgument.なし, Weldaro.Definitions.ItemKind.None );
		}
		public virtual OrderCollection GetFutureEnableOrders()
		{
			if ( FutureIsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new OrderCollection( BrokerTypeArgument.なし, Weldaro.Definitions.ItemKind.None );
		}
		/// <summary>
		/// The futures notification queries follow the same pattern: gated on FutureIsReady and
		/// returning empty collections.
		/// </summary>
		public virtual OrderCollection FutureRequireNotifyOrders()
		{
			if ( FutureIsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new OrderCollection( BrokerTypeArgument.なし, Weldaro.Definitions.ItemKind.None );
		}

		public virtual PositionCollection FutureRequireNotifyPositions()
		{
			if ( FutureIsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new PositionCollection( BrokerTypeArgument.なし, PositionCollection.PositionTypeArg.先物 );
		}

		public virtual TodaysContractCollection GetTodaysContracts()
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new TodaysContractCollection( BrokerTypeArgument.なし );
		}
		public virtual TodaysContractCollection GetFutureTodaysContracts()
		{
			if ( FutureIsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new TodaysContractCollection( BrokerTypeArgument.なし );
		}

		/// <summary>
		/// 株式銘柄情報
		/// </summary>
		/// <param name="code"></param>
		public virtual StockInfo GetStockInfo( string code )
		{
			// Returns null rather than an empty object once logged in, so callers of the base
			// version must handle null.
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return null;
		}
		/// <summary>
		/// 信用自主規制情報
		/// </summary>
		/// <returns></returns>
		public virtual Dictionary<string, StockInfo.MarginTradeFlgsClass> GetMarginSelfRegulation()
		{
			// Also null by default after the login check.
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return null;
		}

		/// <summary>
		/// Order commands are split into a Pre call that returns a string and a Post call that
		/// takes a reqBody string. The base versions check IsReady and return empty strings for
		/// both.
		/// </summary>
		public virtual string PreCancelOrder( Broker.Order order )
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return "";
		}
		public virtual string PostCancelOrder( Broker.Order order, string reqBody )
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return "";
		}
		/// <summary>
		/// Correction follows the same Pre/Post shape, keyed by a CorrectOrderArgument instead of
		/// an Order.
		/// </summary>
		public virtual string PreCorrectOrder( CorrectOrderArgument arg )
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return "";
		}
		public virtual string PostCorrectOrder( CorrectOrderArgument arg, string reqBody )
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return "";
		}

		public virtual string PreOpenOrder( CommandOpenOrder.InputOrder order )
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return "";
		}
		/// <summary>
		/// 実際に発注を撃ち込む前に呼ばれる.この処理が行われない限り注文された雰囲気になることすらない
		/// </summary>
		/// <param name="order"></param>
		/// <param name="reqBody"></param>
		/// <returns></returns>
		/// <exception cref="NotLoginException"></exception>
		public virtual string PostOpenOrder( CommandOpenOrder.InputOrder order, string reqBody )
		{
			// The base version returns an empty string and sends nothing.
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return "";
		}

		/// <summary>
		/// Closing is keyed by the Position being closed rather than by an order.
		/// </summary>
		public virtual string PreCloseOrder( Broker.Position position )
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return "";
		}
		public virtual string PostCloseOrder( Broker.Position position, string reqBody )
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return "";
		}
		/// <summary>
		/// Unlike the other order defaults, this one has no login check and simply returns an empty
		/// string.
		/// </summary>
		public virtual string PostCloseFuture( Broker.Position position )
		{
			return "";
		}

		/// <summary>
		/// IPO queries and commands are gated on the stock session; the defaults return an empty
		/// collection or empty strings.
		/// </summary>
		public virtual IPOCollection GetIPO()
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return new IPOCollection ( BrokerTypeArgument.なし );
		}
		public virtual string OpenIPOOrder( IPOOrder ipoorder )
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return "";
		}
		public virtual string CancelIPOOrder( IPOOrder ipoorder )
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return "";
		}
		public virtual string CorrectIPOOrder( IPOOrder ipoorder )
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return "";
		}

		/// <summary>
		/// Extension point for broker-specific requests; returns null by default after the login
		/// check.
		/// </summary>
		public virtual CommandResultBrokerSpecific.ResultDataClass BrokerSpecific( BrokerSpecificArgument arg )
		{
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return null;
		}

		/// <summary>
		/// 現引・現渡
		/// </summary>
		/// <param name="ActualPurchase"></param>
		/// <param name="position"></param>
		/// <returns></returns>
		/// <exception cref="NotLoginException"></exception>
		public virtual string ActualOrder(bool ActualPurchase, Position position )
		{
			// The base version ignores both arguments and returns an empty string.
			if ( IsReady == false ) throw new NotLoginException( "ログインしていません。" );
			return "";
		}


		/// <summary>
		/// Holds credential getters instead of values. Each property calls its getter on every
		/// read, so two reads can differ if the source changes, and a missing getter reads as an
		/// empty string.
		/// </summary>
		public class AccountSetting
		{
			//ユーザーから受け取りたかったら引数に立てるか。どちらにしても引き渡し前にチェック、ただ証券会社によってはこのパスワードではダメということもありうるので、そういう時はちゃんと返す様には
			//しているがPositionManagerでも厳密にチェックはしている。

			//値を取りに行く時はログインの直前。理由は昔はパスワードを手に入れる仕組みすらなく初期値キャッシュだったので配列化してプロパティ化した際にもログインの直前で取る仕組みは変えなかったから。
			//今はActiveProfileを使って常時キャッシュする方法があるけど、変えて動作に問題があったら嫌なので変えていない。
			private Func<string> AccountNumberGetter;
			private Func<string> LoginPasswordGetter;
			private Func<string> TradePasswordGetter;

			private Func<string> FutureAccountIDGetter;
			private Func<string> FutureLoginPasswordGetter;
			private Func<string> FutureTradePasswordGetter;

			public AccountSetting(){}

			/// <summary>
			/// Any argument may be null; the matching property then returns an empty string. The
			/// parameterless constructor leaves every getter null, so all six properties read as
			/// empty.
			/// </summary>
			public AccountSetting(Func<string> acgetter,
				Func<string> loginPassGetter,
				Func<string> tradePassGetter,
				Func<string> futureAcGetter,
				Func<string> futureLoginPassGetter,
				Func<string> futureTradePassGetter )
			{
				AccountNumberGetter			= acgetter;

				LoginPasswordGetter			= loginPassGetter;
				TradePasswordGetter			= tradePassGetter;

				FutureAccountIDGetter		= futureAcGetter;
				FutureLoginPasswordGetter	= futureLoginPassGetter;
				FutureTradePasswordGetter	= futureTradePassGetter;
			}

			/// <summary>
			/// 株式・先物共通の証券会社支店コード
			/// </summary>
			public string AccountNumber
			{
				get
				{
					if ( AccountNumberGetter == null ) return "";
					return AccountNumberGetter();
				}
			}

			public string LoginPassword
			{
				get
				{
					if ( LoginPasswordGetter == null ) return "";
					return LoginPasswordGetter();
				}
			}

			public string TradePassword
			{
				get
				{
					if ( TradePasswordGetter == null ) return "";
					return TradePasswordGetter();
				}
			}

			/// <summary>
			/// 先物FX専業の証券会社口座のアカウントID（例：GMO＜コイン＞の32桁のFX口座番号）
			/// </summary>
			public string FutureAccountID
			{
				get
				{
					if ( FutureAccountIDGetter == null ) return "";
					return FutureAccountIDGetter();
				}
			}

			public string FutureLoginPassword
			{
				get
				{
					if ( FutureLoginPasswordGetter == null ) return "";
					return FutureLoginPasswordGetter();
				}
			}

			public string FutureTradePassword
			{
				get
				{
					if ( FutureTradePasswordGetter == null ) return "";
					return FutureTradePasswordGetter();
				}
			}
		}

		/// <summary>
		/// 口座開設者なら結果としてこの情報を使って口座に存在するサービスを拾う
		/// </summary>
		public class AccountRegistInfo
		{
			/// <summary>
			/// The three delegates share the Parser methods' signature, so a parser method group or
			/// a lambda can be handed to the ParserHave... methods.
			/// </summary>
			public delegate bool DelegateParserHaveMargin( string html );
			public delegate bool DelegateParserHaveFuture( string html );
			public delegate bool DelegateParserIsTokutei( string html );

			/// <summary>
			/// These flags stay false until a Parser... method stores a result.
			/// </summary>
			public bool IsTokutei { get; set; }
			public bool HaveMargin { get; set; }
			public bool HaveFuture { get; set; }

			/// <summary>
			/// Runs the given parser on the page text and stores its answer. The delegate must be
			/// non-null, and if it throws, the previous value stays in place.
			/// </summary>
			public void ParserHaveMargin( string html, DelegateParserHaveMargin parser )
			{
				HaveMargin = parser( html );
			}
			public void ParserHaveFuture( string html, DelegateParserHaveFuture parser )
			{
				HaveFuture = parser( html );
			}

			public void ParserIsTokutei( string html, DelegateParserIsTokutei parser )
			{
				IsTokutei = parser( html );
			}
		}

		/// <summary>
		/// Adds one more boolean flag to the registration info; it starts false and nothing in this
		/// class sets it.
		/// </summary>
		public class RakutenAccountRegistInfo : Broker.AccountRegistInfo
		{
			public bool	TesuuryouZeroCourse { get; set; }
		}


		/// <summary>
		/// Key/value summary entries for one item kind; the base GetSummary and GetFutureSummary
		/// return empty instances tagged Stock or Future.
		/// </summary>
		public class SummaryCollection : Dictionary<string, string>
		{
			public Definitions.ItemKind ItemKind { get; set; }
			public SummaryCollection( Definitions.ItemKind itemKind )
			{
				ItemKind = itemKind;
			}
		}
		//--------------------------------------- 現在照会 ---------------------------
		#region PositionCollection
		public class Position
		{
			/// <summary>
			/// Identifier and price held as plain fields rather than properties; Clone copies them
			/// along with the properties.
			/// </summary>
			public string					PositionID;
			public string					PositionIDSub;
			public decimal					OpenPrice;

			public Definitions.ItemKind		ItemKind { get; set; }
			public Definitions.FutureKind	FutureKind { get; set; }

			public string					Name { get; set; }
			public string					Code { get; set; }
			public string					GengetuCode { get; set; }		// 限月コード

			public BrokerTypeArgument		BrokerType { get; set; }
			public Definitions.Market		Market { get; set; }
			public Definitions.SubMarket	SubMarket { get; set; }
			//---
			public Definitions.BaibaiKbn	BaibaiKbn { get; set; } // 信新か信返かしか知りえないが一応
			public Definitions.AzukariKbn	AzukariKbn { get; set; }
			public Definitions.TategyokuKbn	TategyokuKbn { get; set; } // この値を見ないと返済方法まで判定できない
			public Definitions.Side			Side { get; set; }
			public Definitions.MarginKbn	MarginKbn { get; set; }
			public Definitions.MarginDetailKbn	MarginDetailKbn { get; set; }
			//---
			public int						Qty { get; set; }
			public int						OrderedQty { get; set; }
			public DateTime					TradeDay { get; set; }
			/// <summary>
			/// Defaults to DateTime.MaxValue until a due date is assigned, so an undated position
			/// compares later than any real date.
			/// </summary>
			public DateTime					ExpireDay { get; set; } = DateTime.MaxValue; // 期日
			public int						Expenses { get; set; } // 新規手数料も現引現渡手数料もこっちでいいかな、手数料と言っても消費税込みだから結構データ構造と合わないけど、いいでしょう！

			public decimal					Price { get; set; }
			public decimal					LastTrade { get; set; }
			public long						ProfitAndLoss { get; set; }
			public decimal					ProfitAndLossPer { get; set; }
			public decimal					WhiteCandlePer { get; set; } // 白丸％、測定できる気配（最終値）とのトータル値
			public decimal					ChangePer { get; set; } // 騰落幅％、前日終値からの現在得られる最新情報値（最終値）まで
			public decimal					KehaiChangePer { get; set; } // 騰落幅％、始値から最終値まで
			public decimal					LastClosePrice { get; set; } // 前日終値とする値
			public long						MarketValue { get; set; } // 時価評価額

			/// <summary>
			/// Both lists start empty rather than null; Clone still checks for null because the
			/// public setters allow null.
			/// </summary>
			public List<Detail> Details { get; set; } = new List<Detail>();
			public List<InputOrder>	InputOrders { get; set; } = new List<InputOrder>();

			public Position()
			{
			}

			/// <summary>
			/// MemberwiseClone copies every field, then both lists are replaced with new lists of
			/// cloned elements. Editing a clone's details or input orders therefore leaves the
			/// original untouched.
			/// </summary>
			public Position Clone()
			{
				Position ret = this.MemberwiseClone() as Position;
				if ( Details != null )
				{
					ret.Details = new List<Detail>();
					foreach ( var v in this.Details )
					{
						ret.Details.Add( v.Clone() );
					}
				}
				if ( this.InputOrders != null )
				{
					ret.InputOrders = new List<InputOrder>();
					foreach ( var v in this.InputOrders )
					{
						ret.InputOrders.Add( v.Clone() );
					}
				}
				return ret;
			}

			/// <summary>
			/// Identity check for a holding. It compares classification fields only, with no
			/// quantity, price, date, name, TategyokuKbn or SubMarket, so a position still matches
			/// after its quantity or price changes.
			/// </summary>
			public bool IsSame( Position position )
			{
				// 無かったら追加するが、すでに無かったことにしているのに再度追加しようとしているかもしれない
				// ので、とにかくポジションがどれだけあるかとかそういうのには値がない
				if ( ItemKind == position.ItemKind &&
					Code == position.Code &&
					FutureKind == position.FutureKind &&
					BrokerType == position.BrokerType &&
					AzukariKbn == position.AzukariKbn &&
					BaibaiKbn == position.BaibaiKbn &&
					Side == position.Side &&
					MarginKbn == position.MarginKbn &&
					Market == position.Market )
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// One lot inside a position, with its own market, ids, quantity, dates and profit
			/// figures.
			/// </summary>
			public class Detail
			{
				public Definitions.Market Market { get; set; }
				public string PositionId { get; set; }
				public string PositionIdSub { get; set; }
				public int Qty { get; set; }
				public int OrderedQty { get; set; }
				public DateTime TradeDay { get; set; }
				public DateTime	ExpireDay { get; set; } = DateTime.MaxValue;
				public int Expenses { get; set; }

				public decimal Price { get; set; }
				public long ProfitAndLoss { get; set; }
				public decimal ProfitAndLossPer { get; set; }

				/// <summary>
				/// A shallow copy is enough because every member is a value type or a string.
				/// </summary>
				public Detail Clone()
				{
					var d = this.MemberwiseClone() as Detail;
					return d;
				}

				/// <summary>
				/// Lots match on market, both ids and trade day; quantities, prices and profit are
				/// ignored.
				/// </summary>
				public bool IsSame( Detail d )
				{
					// （期日情報は証券会社からもらえる or 算出した値が一致しないということは無い前提）
					if ( Market == d.Market &&
						PositionId == d.PositionId &&
						PositionIdSub == d.PositionIdSub &&
						TradeDay == d.TradeDay )
					{
						return true;
					}
					return false;
				}
			}

			/// <summary>
			/// 「いつかは消化されるであろう注文」。クローズポジションか手動による消化しか解消されない
			/// </summary>
			public class InputOrder
			{
				public bool Edited;

				/// <summary>
				/// 最初にこっちで発注した時に意図した注文条件
				/// </summary>
				public Definitions.OrderCondition OrderCondition;

				public Definitions.SORKbn SORKbn { get; set; }
				public Definitions.Market Market { get; set; }
				public int Qty { get; set; }
				public decimal Price { get; set; }

				/// <summary>
				/// 条件なしより、成行・FAK・FOKの方が優先されたので消化したかった市場、当然消化できないで終わるかもしれない
				/// </summary>
				public Definitions.Market PriorityMarket;

				//投資家個数建玉情報
				public bool HaveOpenInterestFlg;
				/// <summary>
				/// OpenInterests may be null; Clone copies the list only when it is present.
				/// </summary>
				public Definitions.AzukariKbn AzukariKbn;
				public List<OpenInterest> OpenInterests;

				public bool HaveStopOrder;
				public decimal StopTriggerPrice;
				public Definitions.StopTriggerDir StopTriggerDir;

				/// <summary>
				/// Copies all fields, then rebuilds OpenInterests from cloned entries so the copy's
				/// list can be edited independently; a null list stays null.
				/// </summary>
				public InputOrder Clone()
				{
					var ret = MemberwiseClone() as InputOrder;
					if ( OpenInterests != null )
					{
						ret.OpenInterests = new List<OpenInterest>();
						foreach ( var v in OpenInterests )
						{
							ret.OpenInterests.Add( v.Clone() );
						}
					}
					return ret;
				}

				public Definitions.OrderConditionForInput InputOrderCondition
				{
					get; set;
				}

				public Definitions.OrderPriorityForInput InputOrderPriority
				{
					get; set;
				}

				/// <summary>
				/// A shallow copy is enough here for the same reason as in Detail: all members are
				/// values or strings.
				/// </summary>
				public class OpenInterest
				{
					public Definitions.Market Market;
					public decimal Price;
					public int Qty;
					public DateTime TradeDate;
					public int OrderQty;
					public decimal OrderPrice;
					public string PositionId;
					public string PositionIdSub;

					public OpenInterest Clone()
					{
						return MemberwiseClone() as OpenInterest;
					}
				}
			}

			/// <summary>
			/// One-line debug text listing item kind, future kind, code, broker, side kind, margin
			/// kind, price and both quantities, each quantity suffixed with 枚.
			/// </summary>
			public override string ToString()
			{
				return ItemKind.ToString() + " " + FutureKind.ToString() + " " + Code + " " + BrokerType.ToString() + " " + BaibaiKbn.ToString()
					+ string.Format( " {0} {1} Price:{2} {3}枚 Ordered:{4}枚",
					Side.ToString(), MarginKbn.ToString(), Price, Qty, OrderedQty );
			}
		}

		/// <summary>
		/// Positions of one kind from one broker; the two tags come from the constructor and
		/// properties, not from the items.
		/// </summary>
		public class PositionCollection : List<Position>
		{
			/// <summary>
			/// なし is the first member, so a default PositionTypeArg value is なし.
			/// </summary>
			public enum PositionTypeArg
			{
				なし,

				現物,
				信用,
				先物,
			}

			public BrokerTypeArgument		BrokerType { get; set; }
			public PositionTypeArg			PositionType { get; set; }

			public PositionCollection( BrokerTypeArgument btype, PositionTypeArg pType )
			{
				BrokerType = btype;
				PositionType = pType;
			}
		}
		#endregion
		//--------------------------------- 約定一覧 -------------------------
		#region TodaysContractCollection
		public class TodaysContract
		{
			/// <summary>
			/// One executed trade of the day; IsSame uses only its identity fields.
			/// </summary>
			public BrokerTypeArgument BrokerType { get; set; }
			public Definitions.ItemKind ItemKind { get; set; }
			public Definitions.FutureKind FutureKind { get; set; }
			public string Code { get; set; }
			public string Name { get; set; }
			public Definitions.DispBaibaiKbn BaibaiKbn { get; set; }  // 同上
			public Definitions.MarginKbn MarginKbn { get; set; }  // 同上
			public DateTime ContractDate { get; set; } // 1	約定年月日
			public DateTime DeliveryDate { get; set; } // 18	受渡年月日
			public long Qty { get; set; } // 7	約定数量
			public decimal Price { get; set; } // 9	約定単価
			public decimal LastTrade { get; set; } // 783	最終値
			public int Expenses { get; set; } // 16	(委託)手数料額
			public int Tax { get; set; } // 17	消費税額
			public long DeliveryMoney { get; set; } // 11	受渡代金
			public string DeliveryMoneyDay { get; set; } // 12	受渡代金計算日
															// 224	約定通貨 ：日本円の場合は
															// 19	貸株料相当額
															// 13	受渡元金金額
															// 14	円転証拠金代用金額
															// 15	委託報酬等相当額
															// 125	内消費税相当額
															// 20	口銭
															// 21	通貨報酬額
															// 22	海外委託取引の指定条件
															// 8	執行条件
															// 10	約定単価通貨
															// 225	受渡代金通貨
															// 785	現在値時刻
															// 23	内消費税相当額（現地貨）
															// 24	為替レート
															// 理由	約定理由
															// 2	約定日時
															// 6	約定番号（成行注文などの場合は無い）
															// 784	時刻

			public bool IsSame( TodaysContract tc )
			{
				// Matching covers broker, item and future kind, code, name, side kind and margin
				// kind. Dates, quantity and prices are left out, so two fills of the same
				// instrument and side at different prices still match.
				if ( BrokerType == tc.BrokerType &&
					ItemKind == tc.ItemKind &&
					FutureKind == tc.FutureKind &&
					Code == tc.Code &&
					Name == tc.Name &&
					BaibaiKbn == tc.BaibaiKbn &&
					MarginKbn == tc.MarginKbn )
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Builds a comma-separated line of every public property value, in the order
			/// reflection returns the properties.
			/// </summary>
			public override string ToString()
			{
				string r = "";
				foreach ( PropertyInfo pi in this.GetType().GetProperties() )
				{
					// The first value gets no leading comma. If that value is null or empty, r
					// stays empty and the next property is again treated as first, so leading
					// empty values vanish instead of leaving empty columns.
					if ( string.IsNullOrEmpty( r ) )
					{
						r += pi.GetValue( this )?.ToString();
					}
					else
					{
						// string.Format renders a null value as an empty string, so later nulls
						// show up as empty columns between commas.
						r += string.Format( ",{0}", pi.GetValue( this ) );
					}
				}
				return r;
			}
		}
		public class TodaysContractCollection : List<TodaysContract>
		{
			public BrokerTypeArgument BrokerType { get; set; }

			public TodaysContractCollection( BrokerTypeArgument btype )
			{
				BrokerType = btype;
			}
		}
		#endregion
		//-------------------------------------------------- 注文一覧 ーーーーーー
		#region Order
		/// <summary>
		/// 注文一覧
		/// </summary>
		public class OrderCollection : List<Order>
		{
			/// <summary>
			/// The tags come only from the constructor arguments, not from the orders added later.
			/// </summary>
			public OrderCollection( BrokerTypeArgument btype, Definitions.ItemKind itemKind )
			{
				BrokerType = btype;
				ItemKind = itemKind;
			}
			public BrokerTypeArgument BrokerType { get; set; }
			public Definitions.ItemKind ItemKind { get; set; }
		}

		public class Order
		{
			/// <summary>
			/// Name, Code and OrderNumber start as empty strings rather than null, and the fill
			/// list starts empty; OrderStatus and Description stay null.
			/// </summary>
			public Order()
			{
				ContractOrders = new List<ContractOrder>();

				OrderNumber = "";
				Name = "";
				Code = "";

				Market = Definitions.Market.None;
				BrokerType = BrokerTypeArgument.なし;

				BaibaiKbn = Definitions.BaibaiKbn.None;
				MarginKbn = Definitions.MarginKbn.なし;
				OrderCondition = Definitions.OrderCondition.None;
			}

			public Definitions.ItemKind ItemKind { get; set; }
			public Definitions.FutureKind FutureKind { get; set; }
			public string OrderNumber { get; set; }
			public string OrderStatus { get; set; }
			public string Name { get; set; }
			public string Code { get; set; }

			public Definitions.Market Market { get; set; }
			public BrokerTypeArgument BrokerType { get; set; }

			public Definitions.DispBaibaiKbn DispBaibaiKbn { get; set; }
			public Definitions.BaibaiKbn BaibaiKbn { get; set; }
			public Definitions.MarginKbn MarginKbn { get; set; }
			public Definitions.OpenClose OpenClose { get; set; }
			public Definitions.OrderKind OrderKind { get; set; }
			public Definitions.AzukariKbn AzukariKbn { get; set; }
			public Definitions.Side Side { get; set; }

			public DateTime OrderDate { get; set; }
			public DateTime Expire { get; set; }
			public uint Qty { get; set; }
			public uint TotalContractQty { get; set; }
			public decimal ContractAvePrice { get; set; }
			public decimal Price { get; set; }
			public Definitions.OrderCondition OrderCondition { get; set; }
			public decimal LastTrade { get; set; }

			public decimal StopTriggerPrice { get; set; }
			public Definitions.StopTriggerDir StopTriggerDir { get; set; }
			public string Description { get; set; }

			public List<ContractOrder> ContractOrders { get; set; }

			/// <summary>
			/// Both flags default to true.
			/// </summary>
			public bool Correctable { get; set; } = true; // 訂正可能情報
			public bool Cancelable { get; set; } = true; // 取消可能情報

			/// <summary>
			/// New values requested by a correction. MakeSavedOrder takes its price from
			/// CorrectPrice but its quantity from Qty.
			/// </summary>
			public decimal CorrectPrice { get; set; }
			public uint CorrectQty { get; set; }
			public Definitions.StopTriggerDir CorrectStopTriggerDir { get; set; }
			public decimal CorrectStopTriggerPrice { get; set; }

			/// <summary>
			/// Same deep-copy approach as Position.Clone: the fill list is rebuilt from cloned
			/// entries, and a null list stays null.
			/// </summary>
			public Order Clone()
			{
				Order ret = MemberwiseClone() as Order;
				if ( ret.ContractOrders != null )
				{
					ret.ContractOrders = new List<ContractOrder>();
					foreach ( var v in this.ContractOrders )
					{
						ret.ContractOrders.Add( v.Clone() );
					}
				}
				return ret;
			}

			/// <summary>
			/// One fill of the order; a shallow clone is enough since every member is a value type.
			/// </summary>
			public class ContractOrder
			{
				public Definitions.Market Market { get; set; }
				public DateTime Date { get; set; }
				public uint Qty { get; set; }
				public decimal Price { get; set; }

				public ContractOrder Clone()
				{
					return MemberwiseClone() as ContractOrder;
				}
			}

		}

		#endregion
		//-------------------------------------- 保存注文 -----------------------------------
		#region SavedOrder
		public class IPOOrder
		{
			public IPOOrder()
			{
			}
			public long Qty { get; set; }
			public string Code { get; set; }
			public string Url { get; set; }
		}

		public class IPOCollection : List<IPO>
		{
			public IPOCollection( BrokerTypeArgument btype )
			{
				BrokerType = btype;
			}
			public BrokerTypeArgument BrokerType { get; set; }
		}

		public class IPO
		{
			public BrokerTypeArgument BrokerType { get; set; }

			/// <summary>
			/// 入力最大値.この値+1が一番使われるので+1は自分で行う
			/// </summary>
			public long MaxQty { get; set; }
			/// <summary>
			/// Not copied by Copy, so the target keeps whatever value it already had.
			/// </summary>
			public long InputQty { get; set; }

			/// <summary>
			/// Links and text fields start as empty strings rather than null.
			/// </summary>
			public string ApplyLink { get; set; } = "";
			public string CorrectLink { get; set; } = "";
			public string CancelLink { get; set; } = "";

			public string Code { get; set; } = "";
			public string Name { get; set; } = "";
			public string Market { get; set; } = "";
			public string Price { get; set; } = "";
			public string BookTerm { get; set; } = "";//ブックビル期間
			public string LotteryResult { get; set; } = "";//抽選結果
			public string ListDate { get; set; } = "";//上場日
			public string Expire { get; set; } = "";//期日
			public string PurchaseResult { get; set; } = "";//購入結果見込み
			public string Remarks { get; set; } = "";//備考
			public string ApplicationDetails { get; set; } = "";//申込み詳細（事前申込みの場合は抽選がどうのこうの）
			/// <summary>
			/// Copies every displayed field and MaxQty from src; InputQty is the only property left
			/// untouched.
			/// </summary>
			public void Copy( IPO src )
			{
				this.BrokerType = src.BrokerType;
				this.Code = src.Code;
				this.Name = src.Name;
				this.Market = src.Market;
				this.Price = src.Price;
				this.ApplicationDetails = src.ApplicationDetails;
				this.LotteryResult = src.LotteryResult;
				this.ListDate = src.ListDate;
				this.Expire = src.Expire;
				this.PurchaseResult = src.PurchaseResult;
				this.BookTerm = src.BookTerm;
				this.Remarks = src.Remarks;
				this.ApplyLink = src.ApplyLink;
				this.CorrectLink = src.CorrectLink;
				this.CancelLink = src.CancelLink;
				this.MaxQty = src.MaxQty;
			}

			/// <summary>
			/// Parses a book-building term such as 3/4 09:00～3/8 15:00 into start and end, choosing
			/// years relative to now because the text carries none. On failure it returns false:
			/// start keeps any value already built, and end is MinValue unless the final end &gt;=
			/// start check is what failed.
			/// </summary>
			public static bool TryParseBookTerm( string bookTerm, DateTime now, out DateTime start, out DateTime end )
			{
				start = DateTime.MinValue;
				end = DateTime.MinValue;
				// Null, empty or whitespace-only text fails at once.
				if ( string.IsNullOrWhiteSpace( bookTerm ) )
				{
					return false;
				}

				// Full-width spaces become ASCII spaces and runs of whitespace collapse into one,
				// so the pattern below only has to allow single spaces.
				var normalizedTerm = Regex.Replace( bookTerm.Replace( '　', ' ' ), @"\s+", " " ).Trim();
				// Requires month/day, a space, and hour:minute with exactly two minute digits,
				// then one of three tilde forms with optional single spaces, then the same for the
				// end. Any extra text, a year included, fails the match.
				var m = Regex.Match(
					normalizedTerm,
					@"^(\d{1,2})/(\d{1,2}) (\d{1,2}):(\d{2}) ?[～〜~] ?(\d{1,2})/(\d{1,2}) (\d{1,2}):(\d{2})$"
				);
				if ( !m.Success )
				{
					return false;
				}

				// The groups hold only digits, so int.Parse cannot fail here; out-of-range values
				// such as month 13 are rejected later by TryMakeDateTime.
				int startMonth = int.Parse( m.Groups[ 1 ].Value );
				int startDay = int.Parse( m.Groups[ 2 ].Value );
				int startHour = int.Parse( m.Groups[ 3 ].Value );
				int startMinute = int.Parse( m.Groups[ 4 ].Value );
				int endMonth = int.Parse( m.Groups[ 5 ].Value );
				int endDay = int.Parse( m.Groups[ 6 ].Value );
				int endHour = int.Parse( m.Groups[ 7 ].Value );
				int endMinute = int.Parse( m.Groups[ 8 ].Value );

				// The first guess uses now's year only to measure how far the start is from now.
				int year = now.Year;
				// Building fails for an impossible month, day, hour or minute before any year
				// correction happens.
				if ( !TryMakeDateTime( year, startMonth, startDay, startHour, startMinute, out start ) )
				{
					return false;
				}

				// 年をまたぐ可能性があるため、開始日が現在と大きく離れている場合は補正する。
				if ( start - now > TimeSpan.FromDays( 183 ) )
				{
					// The start lands more than half a year ahead, so it belongs to the previous
					// year; e.g. now in early January and a 12/25 start first built about 350 days
					// later.
					year--;
				}
				else if ( now - start > TimeSpan.FromDays( 183 ) )
				{
					// The start lies more than half a year behind, so it belongs to the next year;
					// e.g. now in late December and a 1/5 start first built about 350 days
					// earlier.
					year++;
				}

				// Rebuilt with the corrected year. This can fail where the first build did not,
				// e.g. 2/29 after moving from a leap year to a common year.
				if ( !TryMakeDateTime( year, startMonth, startDay, startHour, startMinute, out start ) )
				{
					return false;
				}

				// Month and day are packed as month*100+day so they compare as one number, e.g.
				// 12/25 gives 1225 and 1/5 gives 105.
				int endMonthDayNumber = endMonth * 100 + endDay;
				int startMonthDayNumber = startMonth * 100 + startDay;
				int endYear = year;
				// An end earlier in the calendar than the start means the term crosses New Year:
				// 105 < 1225, so the end year becomes the start year plus one.
				if ( endMonthDayNumber < startMonthDayNumber )
				{
					endYear++;
				}

				if ( !TryMakeDateTime( endYear, endMonth, endDay, endHour, endMinute, out end ) )
				{
					return false;
				}

				// Equal month-days with an earlier end time still yield end < start, and false is
				// returned even though both outputs hold values.
				return end >= start;
			}

			/// <summary>
			/// Turns the DateTime constructor's ArgumentOutOfRangeException for impossible parts,
			/// such as 2/30 or hour 24, into a false result with dt left at MinValue.
			/// </summary>
			private static bool TryMakeDateTime( int year, int month, int day, int hour, int min, out DateTime dt )
			{
				dt = DateTime.MinValue;
				try
				{
					dt = new DateTime( year, month, day, hour, min, 0 );
					return true;
				}
				catch ( ArgumentOutOfRangeException )
				{
					return false;
				}
			}

			/// <summary>
			/// True only when BookTerm parses and now lies within the term, both ends inclusive.
			/// end is filled whenever parsing gets that far, even when now is outside the term, and
			/// is MinValue when the text does not match.
			/// </summary>
			public bool IsInBookTerm( DateTime now, out DateTime end )
			{
				DateTime start;
				if ( !TryParseBookTerm( BookTerm, now, out start, out end ) )
				{
					return false;
				}
				return start <= now && now <= end;
			}
		}
		#endregion
		//-------------------------tpp-------------------
		//
		//---- 注文コマンド ---
		#region class SavedOrder
		/// <summary>
		/// ブローカー側で保持する画面表示用の保存注文
		/// ・ブレイクアウト注文
		/// ・TPP逆指値注文
		/// ・テスト注文
		/// ※保存した注文をブローカー各社の認証要求などににねじこむのはBrokerMergeの役割
		/// </summary>
		public class SavedOrder : IDisposable
		{
			/// <summary>
			/// None is the default value, so a SavedOrder that has not been through MakeSavedOrder
			/// reports None.
			/// </summary>
			public enum EnumCommandType
			{
				None,
				Open,
				Close,
				Actual,
				Cancel,
				Correct,
			}
			/// <summary>
			/// 通常 is the default value of Operation.
			/// </summary>
			public enum OperationType
			{
				通常,
				TPP逆指値,
				TPPトレイリングストップ,
			}

			public bool TriggerRegistered;

			/// <summary>
			/// SetTimer refuses to arm when Status is exactly エラー.
			/// </summary>
			public String Status { get; set; }

			public string Name { get; set; }
			public string Code { get; set; }
			public Definitions.ItemKind ItemKind { get; set; }
			public Definitions.FutureKind FutureKind { get; set; }

			public BrokerTypeArgument BrokerType { get; set; }

			/// <summary>
			/// OperationTypeタイプがトレイリングストップの時なら、inputOrderのStopTriggerPriceに情報があるので処理できる
			/// triggerは逆指値情報
			/// trailingStopはトレイリングストップ情報
			/// </summary>
			public OperationType Operation { get; set; }
			/// <summary>
			/// 包み隠さず何のコマンドかの情報
			/// </summary>
			public EnumCommandType CommandType { get; set; }
			public Definitions.DispBaibaiKbn BaibaiKbn { get; set; }
			public Definitions.MarginKbn MarginKbn { get; set; }
			public Definitions.OrderCondition OrderCondition { get; set; }
			public decimal Price { get; set; }
			public long Qty { get; set; }

			/// <summary>
			/// Any value other than MinValue is treated by SetTimer as a target time, which it may
			/// move to the same clock time tomorrow.
			/// </summary>
			public DateTime SpecificTime { get; set; } = DateTime.MinValue;


			/// <summary>
			/// 保存注文の個別UI（ポジション一覧・保存ダイアログ一覧）と突き合わせるためのGUID
			/// </summary>
			public Guid Guid { get; set; }
			public Guid OriginGuid { get; set; }

			/// <summary>
			/// When false, SetTimer arms nothing; clearing it does not stop a timer that is already
			/// armed.
			/// </summary>
			public bool Enabled { get; set; } = true;

			// 何の注文なのか判定できるもの（１つ以上が入る）
			public Position							Position { get; set; }
			public CommandOpenOrder					OpenOrder { get; set; }
			public CommandCloseOrder				CloseOrder { get; set; }
			public CommandCancelOrder				CancelOrder { get; set; }
			public CommandCorrectOrder				CorrectOrder { get; set; }
			public CommandActualOrder				ActualOrder { get; set; }
			/// <summary>
			/// 逆指値情報
			/// </summary>
			public Trigger							TriggerInfo { get; set; }
			/// <summary>
			/// トレイリングストップ情報
			/// </summary>
			public TrailingStop						TrailingStopInfo { get; set; }
			public Broker.Order						Order { get; set; }

			/// <summary>
			/// Price and direction of the stop trigger.
			/// </summary>
			public class Trigger
			{
				public decimal							TriggerPrice;
				public Definitions.StopTriggerDir		StopTriggerDir;
			}
			/// <summary>
			/// Plain value holder; nothing in this class updates these values.
			/// </summary>
			public class TrailingStop
			{
				//https://www.rakuten-sec.co.jp/web/trading-tool/tpp-auto/trailingstop.html
				/// <summary>
				/// 達成目標値
				/// </summary>
				public decimal							Target;
				/// <summary>
				/// 到達値（この値を更新するごとに逆指値を示し進めて行く）
				/// </summary>
				public decimal							Attainment;
				/// <summary>
				/// 逆指値を倒す基準点
				/// </summary>
				public decimal							Threshold; /* 境界点 */
				/// <summary>
				/// 逆指値の最初の値を取っておく
				/// </summary>
				public decimal							InitTriggerPrice;
			}

			/// <summary>
			/// Fills the summary fields from whichever command object matches the given kind, so
			/// that command must be set beforehand. Close and actual kinds read InputOrders[0] of
			/// the position, which therefore needs at least one input order or the indexer throws.
			/// A kind outside the cases changes nothing but Guid.
			/// </summary>
			public void MakeSavedOrder( Definitions.DispBaibaiKbn baibaiKbn )
			{
				// A fresh Guid on every call, so calling twice gives the same saved order two
				// different identities.
				Guid = Guid.NewGuid();
				switch ( baibaiKbn )
				{
				case Definitions.DispBaibaiKbn.現物買:
				case Definitions.DispBaibaiKbn.信新買:
				case Definitions.DispBaibaiKbn.信新売:
				case Definitions.DispBaibaiKbn.先新買:
				case Definitions.DispBaibaiKbn.先新売:
					CommandType = EnumCommandType.Open;
					Name = OpenOrder.Order.Name;
					// For futures the display code is the contract-month name from the input
					// order, not a security code.
					if ( baibaiKbn == Definitions.DispBaibaiKbn.先新買 || baibaiKbn == Definitions.DispBaibaiKbn.先新売 )
					{
						Code = OpenOrder.Order.GengetuName;
						ItemKind = Definitions.ItemKind.Future;
						FutureKind = OpenOrder.Order.FutureKind;
					}
					else
					{
						// A null stock code becomes an empty string here; the correct and cancel
						// cases copy Code without this substitution.
						Code = OpenOrder.Order.Code ?? "";
						ItemKind = Definitions.ItemKind.Stock;
					}
					BaibaiKbn = baibaiKbn;
					MarginKbn = OpenOrder.Order.MarginKbn;
					OrderCondition = OpenOrder.Order.OrderCondition;
					Price = OpenOrder.Order.Price;
					Qty = OpenOrder.Order.Qty;
					BrokerType = OpenOrder.Order.Broker;
					break;
				// Selling cash stock is recorded as a close; MarginKbn is not assigned in this
				// case.
				case Definitions.DispBaibaiKbn.現物売:
					CommandType = EnumCommandType.Close;
					ItemKind = Definitions.ItemKind.Stock;
					Name = CloseOrder.Position.Name;
					Code = CloseOrder.Position.Code ?? "";
					BaibaiKbn = baibaiKbn;
					OrderCondition = CloseOrder.Position.InputOrders[0].OrderCondition;
					Price = CloseOrder.Position.InputOrders[0].Price;
					Qty = CloseOrder.Position.InputOrders[0].Qty;
					BrokerType = CloseOrder.Position.BrokerType;
					break;
				case Definitions.DispBaibaiKbn.信返買:
				case Definitions.DispBaibaiKbn.信返売:
				case Definitions.DispBaibaiKbn.先返買:
				case Definitions.DispBaibaiKbn.先返売:
					// Margin and futures closes share one branch; the item kind comes from the
					// position, not from the side label.
					if ( CloseOrder.Position.ItemKind == Definitions.ItemKind.Future )
					{
						ItemKind = Definitions.ItemKind.Future;
						FutureKind = CloseOrder.Position.FutureKind;
					}
					else
					{
						ItemKind = Definitions.ItemKind.Stock;
					}
					CommandType = EnumCommandType.Close;
					Name = CloseOrder.Position.Name;
					Code = CloseOrder.Position.Code ?? "";
					BaibaiKbn = baibaiKbn;
					MarginKbn = CloseOrder.Position.MarginKbn;
					OrderCondition = CloseOrder.Position.InputOrders[0].OrderCondition;
					Price = CloseOrder.Position.InputOrders[0].Price;
					Qty = CloseOrder.Position.InputOrders[0].Qty;
					BrokerType = CloseOrder.Position.BrokerType;
					break;
				// Delivery kinds set no price or order condition, so those fields keep their
				// previous values.
				case Definitions.DispBaibaiKbn.現引:
				case Definitions.DispBaibaiKbn.現渡:
					ItemKind = Definitions.ItemKind.Stock;
					CommandType = EnumCommandType.Actual;
					Name = ActualOrder.Position.Name;
					Code = ActualOrder.Position.Code ?? "";
					BaibaiKbn = baibaiKbn;
					MarginKbn = ActualOrder.Position.MarginKbn;
					Qty = ActualOrder.Position.InputOrders[0].Qty;
					BrokerType = ActualOrder.Position.BrokerType;
					break;
				// Price comes from CorrectPrice, but quantity comes from the order's Qty rather
				// than CorrectQty.
				case Definitions.DispBaibaiKbn.注文訂正:
					if ( CorrectOrder.Arg.Order.ItemKind == Definitions.ItemKind.Future )
					{
						ItemKind = Definitions.ItemKind.Future;
						FutureKind = CorrectOrder.Arg.Order.FutureKind;
					}
					else
					{
						ItemKind = Definitions.ItemKind.Stock;
					}
					BaibaiKbn = baibaiKbn;
					CommandType = EnumCommandType.Correct;
					Name = CorrectOrder.Arg.Order.Name;
					Code = CorrectOrder.Arg.Order.Code;
					BrokerType = CorrectOrder.Arg.Order.BrokerType;
					Price = CorrectOrder.Arg.Order.CorrectPrice;
					Qty = CorrectOrder.Arg.Order.Qty;
					break;
				case Definitions.DispBaibaiKbn.注文取消:
					if ( CancelOrder.Order.ItemKind == Definitions.ItemKind.Future )
					{
						ItemKind = Definitions.ItemKind.Future;
						FutureKind = CancelOrder.Order.FutureKind;
					}
					else
					{
						ItemKind = Definitions.ItemKind.Stock;
					}
					BaibaiKbn = baibaiKbn;
					CommandType = EnumCommandType.Cancel;
					Name = CancelOrder.Order.Name;
					Code = CancelOrder.Order.Code;
					BrokerType = CancelOrder.Order.BrokerType;
					Price = CancelOrder.Order.Price;
					Qty = CancelOrder.Order.Qty;
					break;
				}
			}

			/// <summary>
			/// At most one pending timer per saved order; SetTimer creates it and Dispose or a
			/// forced re-arm releases it.
			/// </summary>
			private MyTimerClass MyTimer;

			/// <summary>
			/// 時間指定の発注をタイマーで仕掛ける。
			/// </summary>
			/// <param name="func"></param>
			public void SetTimer( Action< SavedOrder > func, bool force = false )
			{
				if ( SpecificTime == DateTime.MinValue ) return;  // 即時発注パターン
				// Orders in error and disabled orders are never armed.
				if( this.Status == "エラー" ) return;
				if ( Enabled == false ) return;

				// Without force an existing timer is kept, so repeated calls do not stack timers;
				// with force the old timer is stopped and disposed first so the new one replaces
				// it.
				if ( force == false )
				{
					// 1つ仕掛けておけばいい
					if ( MyTimer != null ) return;
				}
				else
				{
					if( MyTimer != null )
					{
						MyTimer.Enabled = false;
						MyTimer.Stop();
						MyTimer.Dispose();
						MyTimer = null;
					}
				}

				DateTime today, tommorow;
				// A time already past is moved to the same clock time tomorrow, and the method
				// returns without arming; a later call then sees a future time. E.g. 09:00 checked
				// at 10:00 becomes 09:00 tomorrow; the date is taken from today, so a date several
				// days old also lands on tomorrow.
				if ( ( SpecificTime < DateTime.Now ) )
				{
					today = DateTime.Now;
					tommorow = today.AddDays( 1 );
					SpecificTime = new DateTime( tommorow.Year,
						tommorow.Month,
						tommorow.Day,
						SpecificTime.Hour,
						SpecificTime.Minute,
						SpecificTime.Second );
					return;
				}

				TimeSpan span = SpecificTime - DateTime.Now;
				// Only times less than a minute away get a timer; later ones return and wait for
				// another SetTimer call. E.g. 45 s away arms a 45000 ms timer, while 90 s away
				// arms nothing.
				if ( span.TotalSeconds < 60 ) // 1分圏内なら予約ペンディングする
				{
					Console.WriteLine( string.Format( "set timer {0}ms", span.TotalMilliseconds ) );
					// The cast drops fractional milliseconds, so the tick can come slightly before
					// SpecificTime; OnTimedEvent rechecks the time and retries in that case.
					MyTimer = new MyTimerClass( (int)span.TotalMilliseconds, this );
					MyTimer.Exec = func;
					MyTimer.Enabled = true;
					// The handler is static and reaches the order through the timer's SavedOrder
					// field, so one handler serves every saved order.
					MyTimer.Elapsed += new System.Timers.ElapsedEventHandler( OnTimedEvent );
					MyTimer.Start();
				}
			}

			/// <summary>
			/// A System.Timers.Timer that carries the saved order and the callback to run, so the
			/// static handler needs no closure.
			/// </summary>
			private class MyTimerClass : System.Timers.Timer
			{
				public SavedOrder SavedOrder;
				public Action<SavedOrder> Exec;
				public MyTimerClass( double interval, SavedOrder so ) : base ( interval )
				{
					SavedOrder = so;
				}
			}
			/// <summary>
			/// System.Timers.Timer raises Elapsed on a thread-pool thread, so Exec runs off the
			/// thread that called SetTimer.
			/// </summary>
			private static void OnTimedEvent( Object source, System.Timers.ElapsedEventArgs e )
			{
				MyTimerClass timer = ( source as MyTimerClass );

				// Stopped first because the timer auto-resets by default and would keep firing
				// while Exec runs.
				timer.Stop();
				// Runs only once SpecificTime has been reached. An early tick re-arms with a 10 ms
				// interval and checks again; e.g. a tick 3 ms early reschedules once and then
				// runs.
				if ( timer.SavedOrder.SpecificTime <= DateTime.Now )
				{
					timer.Exec?.Invoke( timer.SavedOrder );

					Console.WriteLine( string.Format( "{0}.{1} timer done", DateTime.Now.ToString(), DateTime.Now.Millisecond ) );
					// After the callback the timer is disabled and disposed. Clearing the local
					// variable does not clear the saved order's MyTimer field, so arming again
					// from SetTimer needs force.
					timer.Enabled = false;

					timer.Stop();
					timer.Dispose();
					timer = null;
				}
				else
				{
					Console.WriteLine( string.Format( "{0}.{1} timer continue", DateTime.Now.ToString(), DateTime.Now.Millisecond ) );
					timer.Interval = 10;
					timer.Start();
				}
			}

			/// <summary>
			/// Dispose pattern: releases the timer and suppresses the finalizer.
			/// </summary>
			public void Dispose()
			{
				Dispose( true );
				GC.SuppressFinalize( this );
			}

			/// <summary>
			/// Makes repeated Dispose calls harmless; only the first call stops the timer.
			/// </summary>
			private bool _disposed = false;
			protected virtual void Dispose( bool disposing )
			{
				if ( !_disposed )
				{
					if ( disposing )
					{
						// 解放するもの
						if ( MyTimer != null )
						{
							MyTimer.Enabled = false;
							MyTimer.Stop();
							MyTimer.Dispose();
						}
					}

					// すでに解放済みであることを記録する
					_disposed = true;
				}
			}
			/// <summary>
			/// The finalizer passes false, so it only marks the object disposed and leaves the
			/// timer, a managed object, alone.
			/// </summary>
			~SavedOrder()
			{
				Dispose( false );
			}
		}
		#endregion


		#region GengetuManager
		/// <summary>
		/// Contract-month lists per futures kind, each with code and name lookups; the whole set
		/// can be saved and restored as JSON.
		/// </summary>
		public class GengetuManager
		{
			/// <summary>
			/// Starts with an empty GengetuInfo for four futures kinds, with their FutureKind
			/// fields left at the default; codes of other kinds are not found until Deserialize
			/// supplies them.
			/// </summary>
			public Dictionary<Definitions.FutureKind, GengetuInfo> infos = new Dictionary<Definitions.FutureKind, GengetuInfo>()
			{
				{ Definitions.FutureKind.日経平均先物, new GengetuInfo() },
				{ Definitions.FutureKind.日経平均先物ミニ, new GengetuInfo() },
				{ Definitions.FutureKind.TOPIX先物, new GengetuInfo() },
				{ Definitions.FutureKind.グロース250先物, new GengetuInfo() },
			};
			public GengetuManager()
			{
			}

			/// <summary>
			/// Empties every kind's list and lookups but keeps the kinds as keys.
			/// </summary>
			public void Clear()
			{
				foreach ( var v in infos )
				{
					v.Value.Clear();
				}
			}
			/// <summary>
			/// srcInfoにある限月を先に、それ以外を後ろにしてdestInfoの並びを作り直す
			/// </summary>
			/// <param name="srcInfo"></param>
			/// <param name="destInfo"></param>
			public static void Sort( GengetuInfo srcInfo, GengetuInfo destInfo )
			{
				// match[j] records whether dest item j was found in src. Matches go into work in
				// dest order, not src order; e.g. dest [A, B, C] with src [C, A] gives [A, C, B].
				List< GengetuInfo.GengetuItem > work = new List< GengetuInfo.GengetuItem >();
				bool[] match = new bool[ destInfo.Items.Count ];
				for ( int j = 0; j < match.Length; j++ )
				{
					match[ j ] = false;
					for ( int i = 0; i < srcInfo.Items.Count; i++ )
					{
						// Names are compared, not codes; a dest item whose name appears several
						// times in src is added once per match.
						if ( destInfo.Items[j].Name == srcInfo.Items[i].Name )
						{
							work.Add( destInfo.Items[j] );
							match[ j ] = true;
						}
					}
				}
				for ( int j = 0; j < match.Length; j++ )
				{
					if ( match[ j ] == false )
					{
						work.Add( destInfo.Items[j] );
						match[ j ] = true;
					}
				}
				// Only Items is replaced; the lookup dictionaries do not depend on order and stay
				// as they were.
				destInfo.Items = work;
			}
			/// <summary>
			/// Returns the first kind whose code map holds the code, in dictionary enumeration
			/// order; a code found in no map gives なし.
			/// </summary>
			public Definitions.FutureKind GetFutureKindFromCode( string code )
			{
				foreach( var v in infos )
				{
					if( v.Value.MapByCode.ContainsKey( code ) )
					{
						return v.Key;
					}
				}
				return Definitions.FutureKind.なし;
			}

			public void Deserialize( string src )
			{
				// Replaces the whole dictionary, so any kind missing from the JSON is gone
				// afterwards.
				infos = JsonConvert.DeserializeObject<Dictionary<Definitions.FutureKind, GengetuInfo>>( src );
				// Rebuilds the four lookups from each Items list so they agree with it; where two
				// items share a code or a name, the later item wins.
				foreach ( var v in infos )
				{
					foreach ( var item in v.Value.Items )
					{
						v.Value.MapByCode[ item.Code ] = item.Name;
						v.Value.MapByName[ item.Name ] = item.Code;
						v.Value.GengetuItemByCode[ item.Code ] = item;
						v.Value.GengetuItemByName[ item.Name ] = item;
					}
				}
			}

			/// <summary>
			/// Json.NET writes the public fields, so the output holds the lookup dictionaries as
			/// well as Items.
			/// </summary>
			public string Serialize()
			{
				return JsonConvert.SerializeObject( infos );
			}

			public class GengetuComparer : IComparer<GengetuInfo.GengetuItem>
			{
				/// <summary>
				/// Orders items by the first four characters of Name as the major number and
				/// characters 5-6 as the minor number, each converted with ToInt; e.g. names with
				/// the same first four characters and minor parts 03 and 06 give 3 - 6 = -3, so the
				/// first sorts earlier. Names shorter than seven characters make Substring throw.
				/// </summary>
				public int Compare( GengetuInfo.GengetuItem a, GengetuInfo.GengetuItem b )
				{
					int ia = a.Name.Substring( 0, 4 ).ToInt(), ib = b.Name.Substring( 0, 4 ).ToInt();
					int ma = a.Name.Substring( 5, 2 ).ToInt(), mb = b.Name.Substring( 5, 2 ).ToInt();
					if ( ib == ia )
					{
						return ma - mb;
					}
					return ia - ib;
				}
			}
		}

		/// <summary>
		/// One futures kind's contract months in list order plus four lookups keyed by code and by
		/// name; Add and Clear keep them in step.
		/// </summary>
		public class GengetuInfo
		{
			public Definitions.FutureKind FutureKind;   // 年度・月毎の種類
			public List<GengetuItem> Items = new List<GengetuItem>();
			public Dictionary<string, string>	MapByCode = new Dictionary<string, string>(); // コードキー・値名称
			public Dictionary<string, string>	MapByName = new Dictionary<string, string>(); // 名称キー・値コード
			public Dictionary<string, GengetuItem> GengetuItemByCode = new Dictionary<string, GengetuItem>();
			public Dictionary<string, GengetuItem> GengetuItemByName = new Dictionary<string, GengetuItem>();
			public class GengetuItem
			{
				public string Name;
				public string Code;
				/// <summary>
				/// Empty string by default, not null.
				/// </summary>
				public string EndTradeDate = "";
			}
			/// <summary>
			/// Skips an item whose name is already present with the same code. The same name with a
			/// new code is appended, so Items then holds both entries while the lookups point to
			/// the new one; e.g. adding (N, 1) twice keeps one entry, and adding (N, 2) afterwards
			/// gives two.
			/// </summary>
			public void Add( GengetuItem item )
			{
				GengetuItem bkupName;
				if ( GengetuItemByName.TryGetValue( item.Name, out bkupName ) )
				{
					if ( bkupName.Code == item.Code )
					{
						return;
					}
				}
				Items.Add( item );
				MapByCode[ item.Code ] = item.Name; // 値
				MapByName[ item.Name ] = item.Code; // キー
				GengetuItemByCode[ item.Code ] = item; // キー
				GengetuItemByName[ item.Name ] = item; // キー
			}

			/// <summary>
			/// Clears the list and all four lookups together so none of them keeps stale entries.
			/// </summary>
			public void Clear()
			{
				Items.Clear();
				MapByCode.Clear();
				MapByName.Clear();
				GengetuItemByCode.Clear();
				GengetuItemByName.Clear();
			}
		}
		#endregion
	}
}
