/*
 * Groups callback delegates into Parser objects by template: a template call stores the pending
 * template and register flag, and a later parserFn assignment adds the delegate to the Parser with
 * that template or creates one.
 */
using System;
using System.Collections.Generic;

namespace libEvnenix.parser
{
	public class CallbackRegister
	{
		public delegate void CallbackFunction(ResponseStruct resp);
		public delegate void RetrieveInfosFunction();
		
		public string name { get; set; }
		public RetrieveInfosFunction retrieveInfoFn { get; set; }
		protected bool registerFlag;
		protected CallbackFunction fn;
		public List<Parser> parserList { get; protected set; }
		
		protected String latestTemplate = "";

		public CallbackRegister()
		{
			parserList = new List<Parser>();
		}

		public ushort addParserTemplate(String theTemplate)
		{
			this.latestTemplate = theTemplate;
			this.registerFlag = true;
			return 1;
		}

		public ushort addParserTemplateNoRegister(String theTemplate)
		{
			addParserTemplate(theTemplate);
			// Overrides the true set just above, so a Parser created by the next assignment is
			// built with false.
			this.registerFlag = false;
			return 1;
		}

		public CallbackFunction parserFn 
		{
			get { return fn; }
			set { 
				this.fn = value;
				
				for (int i = 0; i < parserList.Count; i++)
				{
					// A match reuses that Parser, so registerFlag is ignored for it.
					if (parserList[i].template == latestTemplate) 
					{
						parserList[i].addNewCallback(this.fn);
						return;
					}	
				}
				Parser newP;
				
				if(registerFlag)
                    newP = new Parser(latestTemplate);
                else
                    newP = new Parser(latestTemplate, false);

				newP.addNewCallback(this.fn);
				parserList.Add(newP);
			}
		}
    }
}
