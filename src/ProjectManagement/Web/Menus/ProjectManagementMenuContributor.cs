/*
 * Builds the project management part of the "Main" navigation menu. One built-in group is added
 * first, then one group for each registered IProjectManagementConfig. Each group gets up to three
 * links, and each link is shown only when its permission is granted. The SysNo query value tells
 * the linked pages which group they belong to: "Default" for the built-in group, or the config's
 * Name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.ProjectManagement.Localization;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.ProjectManagement.Web.Menus;

public class ProjectManagementMenuContributor : IMenuContributor
{

	public async Task ConfigureMenuAsync(MenuConfigurationContext context)
	{
		// Any other menu name is left untouched, so both helpers run only for the main menu.
		if (context.Menu.Name == "Main")
		{
			// The built-in group is added before the configured groups.
			await this.ConfigureMainMenuAsync(context);
			await this.CustomConfigureMainMenuAsync(context);
		}
	}

	/// <summary>
	/// 配置主菜单,添加项目管理菜单项
	/// </summary>
	/// <param name="context">菜单配置上下文</param>
	/// <returns>异步任务</returns>
	private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
	{
		// 获取本地化字符串
		var l = context.GetLocalizer<ProjectManagementResource>();
		// 创建项目管理菜单项
		var projectManagement = new ApplicationMenuItem("ProjectManagement", l["Menu:ProjectManagement"]);
		// 添加项目管理菜单项
		// Each link has its own permission check, so a user can see any subset of the three links.
		if (await context.IsGrantedAsync("ProjectManagement.ProjectInfo"))
		{
			// The built-in links pass SysNo=Default, while each configured group passes its own
			// Name.
			projectManagement.AddItem(new ApplicationMenuItem("ProjectManagement.ProjectInfo", l["Menu:ProjectInfo"], url: "/ProjectManagement/Projects/ProjectInfo?SysNo=Default"));
		}
		// 添加机组工程菜单项
		if (await context.IsGrantedAsync("ProjectManagement.UnitProject"))
		{
			projectManagement.AddItem(new ApplicationMenuItem("ProjectManagement.UnitProject", l["Menu:UnitProject"], url: "/ProjectManagement/Projects/UnitProject?SysNo=Default"));
		}
		// 添加站内工程菜单项
		if (await context.IsGrantedAsync("ProjectManagement.PartProject"))
		{
			projectManagement.AddItem(new ApplicationMenuItem("ProjectManagement.PartProject", l["Menu:PartProject"], url: "/ProjectManagement/Projects/PartProject?SysNo=Default"));
		}
		// A group whose user passed no permission check is dropped, so no empty parent entry
		// appears.
		if (projectManagement.Items.Count > 0)
		{
			context.Menu.AddItem(projectManagement);
		}
	}


	/// <summary>
	/// 配置主菜单,添加项目管理菜单项
	/// </summary>
	/// <param name="context">菜单配置上下文</param>
	/// <returns>异步任务</returns>
	private async Task CustomConfigureMainMenuAsync(MenuConfigurationContext context)
	{
		// Every resolved config becomes its own top-level group.
		var projectManagementConfigs = context.ServiceProvider.GetService<IEnumerable<IProjectManagementConfig>>();

		foreach (var projectManagementConfig in projectManagementConfigs)
		{
			// 获取本地化字符串
			var l = context.GetLocalizer(projectManagementConfig.LocalizationResource);
			// 创建项目管理菜单项
			var projectManagement = new ApplicationMenuItem($"ProjectManagement.{projectManagementConfig.Name}", l[$"Menu:ProjectManagement.{projectManagementConfig.Name}"]);
			// 添加项目管理菜单项
			if (await context.IsGrantedAsync($"ProjectManagement.ProjectInfo.{projectManagementConfig.Name}"))
			{
				projectManagement.AddItem(new ApplicationMenuItem($"ProjectManagement.ProjectInfo.{projectManagementConfig.Name}", l["Menu:ProjectInfo"], url: $"/ProjectManagement/Projects/ProjectInfo?SysNo={projectManagementConfig.Name}"));
			}
			// 添加机组工程菜单项
			if (await context.IsGrantedAsync($"ProjectManagement.UnitProject.{projectManagementConfig.Name}"))
			{
				projectManagement.AddItem(new ApplicationMenuItem($"ProjectManagement.UnitProject.{projectManagementConfig.Name}", l["Menu:UnitProject"], url: $"/ProjectManagement/Projects/UnitProject?SysNo={projectManagementConfig.Name}"));
			}
			// 添加站内工程菜单项
			if (await context.IsGrantedAsync($"ProjectManagement.PartProject.{projectManagementConfig.Name}"))
			{
				projectManagement.AddItem(new ApplicationMenuItem($"ProjectManagement.PartProject.{projectManagementConfig.Name}", l["Menu:PartProject"], url: $"/ProjectManagement/Projects/PartProject?SysNo={projectManagementConfig.Name}"));
			}
			// This applies the same empty-group rule per config.
			if (projectManagement.Items.Count > 0)
			{
				context.Menu.AddItem(projectManagement);
			}

		}
	}
}
