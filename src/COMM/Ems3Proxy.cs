/*
 * Routes each screen action to a control-tier object chosen by the numeric message type, so
 * callers need not know which concrete class handles it. Every public method first asks
 * Ems3Factory for an object for the given type, stores it in controlTier, then forwards the call
 * with the user control and returns the result unchanged. Because the field is replaced on every
 * call, instance fields of one control-tier object do not carry over to the next action, even for
 * the same type. The type must be 41, 42 or 43, since the factory returns null for any other
 * value.
 */
using Renlera.Framework;
using Renlera.EMS3.ClnComm;

namespace Renlera.EMS3.COMM 
{

	/// <summary>
	/// System Proxy Class
	/// </summary>
	public class Ems3Proxy
	{
		/// <summary>
		/// Holds only the object made by the latest call. It is null until the first public method
		/// runs and is overwritten by each later one.
		/// </summary>
		private IControlTier controlTier = null;

		//Proxy For Factory Instance
		private void InitInstance(int Ems3Type)
		{
				// Builds a new object rather than reusing the stored one: 41 gives a
				// FasHeadControlTier, 42 a FasImControlTier and 43 a FasExControlTier. Any other
				// number leaves the field null.
				controlTier = Ems3Factory.getControlInstance(Ems3Type);
		}

		
		public  void Init(int Ems3Type,BaseUserControl baseControl)
		{
				InitInstance(Ems3Type); // 1. Instance의 생성
				// InitInstance must run first, since this call goes to whatever object it has just
				// stored.
				controlTier.Init(Ems3Type,baseControl);
		}

		public bool BaKeyPress(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return controlTier.BaKeyPress(Ems3Type,baseControl);
		}

		public bool Insert(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return controlTier.Insert(Ems3Type,baseControl);
		}
		public bool Delete(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return controlTier.Delete(Ems3Type,baseControl);
		}

		/// <summary>
		/// Unlike most methods, the type here only selects the handler and is not passed on,
		/// because ClearHead takes the user control alone.
		/// </summary>
		public void ClearHead(int Ems3Type,BaseUserControl baseControl)
		{
				InitInstance(Ems3Type); // 1. Instance의 생성
				controlTier.ClearHead(baseControl);
		}
			
		public bool ModKeyPress(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return controlTier.ModKeyPress(Ems3Type,baseControl);
		}
		
		public void Update(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			controlTier.Update(Ems3Type,baseControl);
		}

		public void UpdateHead(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			controlTier.UpdateHead(Ems3Type,baseControl);
		}
		
		public bool MakeMessage(int Ems3Type, BaseUserControl baseControl)
		{
			 InitInstance(Ems3Type); // 1. Instance의 생성
			return  controlTier.MakeMessage(Ems3Type,baseControl);
		}

		/// <summary>
		/// Works like the two-argument overload but also passes strFlag through unchanged to the
		/// control tier's three-argument MakeMessage.
		/// </summary>
		public bool MakeMessage(int Ems3Type, BaseUserControl baseControl, string strFlag)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return  controlTier.MakeMessage(Ems3Type, baseControl, strFlag);
		}

		/// <summary>
		/// The Bg-prefixed methods follow the same pattern, each forwarding to the control tier's
		/// method of the same name.
		/// </summary>
		public bool BgMakeMessage(int Ems3Type, BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return  controlTier.BgMakeMessage(Ems3Type, baseControl);
		}

		public bool BgMakeMessage(int Ems3Type, BaseUserControl baseControl, string strFlag)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return  controlTier.BgMakeMessage(Ems3Type, baseControl, strFlag);
		}

		public bool BgKeyPress(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return controlTier.BgKeyPress(Ems3Type,baseControl);
		}

		public bool BgInsert(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return controlTier.BgInsert(Ems3Type,baseControl);
		}

		public bool BgDelete(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return controlTier.BgDelete(Ems3Type,baseControl);
		}
			
		public bool BgModKeyPress(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return controlTier.BgModKeyPress(Ems3Type,baseControl);
		}
		
		public void BgUpdate(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			controlTier.BgUpdate(Ems3Type,baseControl);
		}

		public void BgUpdateHead(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			controlTier.BgUpdateHead(Ems3Type,baseControl);
		}

		public bool BgModDelete(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return controlTier.BgModDelete(Ems3Type,baseControl);
		}
			
		/// <summary>
		/// As with ClearHead, only the user control reaches the handler and the type is used just
		/// for selection.
		/// </summary>
		public void ClickListView(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			controlTier.ClickListView(baseControl);
		}
		public void ListInit(int Ems3Type,BaseUserControl baseControl)
		{
				InitInstance(Ems3Type); // 1. Instance의 생성
				controlTier.ListInit(Ems3Type,baseControl);
				//2. Control Tier 호출
		}

		public void FillSeqNo(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			controlTier.FillSeqNo(Ems3Type,baseControl);
			//2. Control Tier 호출
		}

		public void BgListInit(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			controlTier.BgListInit(Ems3Type,baseControl);
			//2. Control Tier 호출
		}
		public bool ShowCopyData(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return controlTier.ShowCopyData(Ems3Type,baseControl);
		}
		public bool SearchData(int Ems3Type,BaseUserControl baseControl)
		{
			InitInstance(Ems3Type); // 1. Instance의 생성
			return controlTier.SearchData(Ems3Type,baseControl);
		}
		
		/// <summary>
		/// Has no step comment after InitInstance but does the same create-then-forward steps as
		/// the other methods.
		/// </summary>
		public bool BaKeyPressStat(int Ems3Type, BaseUserControl baseControl)
		{
			InitInstance(Ems3Type);
			return controlTier.BaKeyPressStat(Ems3Type, baseControl);
		}
	}
}
