/*
 * Singleton HTML fragment generator: the private constructor and the Lazy field give one shared
 * instance, and GenerateHtmlFrag passes the template, view model and key to
 * RazorTemplates.Service.Parse.
 */
using RazorEngine.Templating;
using System;

namespace SYNETOR.QB.DomainModel
{
	public class RazorHtmlFragGenEngine : IHtmlFragGenEngine
	{
		private static readonly Lazy<RazorHtmlFragGenEngine> Lazy = new Lazy<RazorHtmlFragGenEngine>(() => new RazorHtmlFragGenEngine());
		public static RazorHtmlFragGenEngine Instance
		{
			get
			{
				return Lazy.Value;
			}
		}

		private RazorHtmlFragGenEngine()
		{
		}

		public string GenerateHtmlFrag(string template, string key, object viewModel)
		{
			return RazorTemplates.Service.Parse(template, viewModel, null, key);
		}
	}
}
