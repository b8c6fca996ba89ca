/*
 * Holds a phone's PIN, model and IP address exactly as passed in.
 */
using System.Net;

namespace ValdaTra {
	public class FoundPhone {
		public string _pin;
		public string _model;
		public IPAddress _ipa;
		public FoundPhone(string pin,string model,IPAddress ipa) {
			_pin=pin;
			_model=model;
			_ipa=ipa;
		}
	}
}
