/*
 * The shared view model as the program uses it: the start, the view switching, the log and the
 * change notification the bindings rest on. The tests share Instance, and xunit runs one class's
 * tests one after another.
 */
using System;
using System.ComponentModel;
using DownloaderV3_Basic.Core;
using DownloaderV3_Basic.MVVM.ViewModel;
using Xunit;

namespace DownloaderV3_Basic.Tests
{
    /// <summary>
    /// Tests the shared Instance and RelayCommand. It checks the start views, how each navigation
    /// command changes one area and the view name, and how showOutput and the racing command append
    /// lines to Output. It also checks when StatusText raises PropertyChanged. A test that changes
    /// the views puts them back before it ends.
    /// </summary>
    public class SharedDataViewModelTests
    {
        private readonly SharedDataViewModel vm = SharedDataViewModel.Instance;

        [Fact]
        public void StartsOnLoginWithOutputBeside()
        {
            Assert.Same(vm.LoginVM, vm.CurrentView);
            Assert.Same(vm.OutputVM, vm.SecondaryCurrentView);
            Assert.Equal("Output", vm.CurrentViewString);
        }

        [Fact]
        public void CommandsReplaceOnlyTheirOwnArea()
        {
            vm.DashboardViewCommand.Execute(null!);
            Assert.Same(vm.DashboardVM, vm.CurrentView);
            Assert.Same(vm.OutputVM, vm.SecondaryCurrentView);

            vm.HomeViewCommand.Execute(null!);
            Assert.Same(vm.HomeVM, vm.SecondaryCurrentView);
            Assert.Equal("Home", vm.CurrentViewString);
            vm.SettingsViewCommand.Execute(null!);
            Assert.Same(vm.SettingsVM, vm.SecondaryCurrentView);
            Assert.Equal("Settings", vm.CurrentViewString);
            Assert.Same(vm.DashboardVM, vm.CurrentView);

            // Ends in the start state, which the other tests may read after this one.
            vm.LoginViewCommand.Execute(null!);
            // Login resets the main area, and Output resets the secondary area and the view name.
            vm.OutputViewCommand.Execute(null!);
            Assert.Same(vm.LoginVM, vm.CurrentView);
            Assert.Same(vm.OutputVM, vm.SecondaryCurrentView);
            Assert.Equal("Output", vm.CurrentViewString);
        }

        [Fact]
        public void LogGrowsByWholeLines()
        {
            // Earlier tests may already have written lines, so the checks compare against this
            // prefix rather than an empty log.
            string before = vm.Output;
            vm.showOutput("Done");
            Assert.Equal(before + "Done" + Environment.NewLine, vm.Output);

            vm.IracingCommand.Execute(null!);
            Assert.Equal("iRacing Running", vm.iRacingStatus);
            // The command sets the status and appends its own COMMAND line after the earlier one.
            Assert.Equal(before + "Done" + Environment.NewLine + "COMMAND" + Environment.NewLine, vm.Output);
        }

        [Fact]
        public void GuardedPropertyNotifiesOnlyWhenItChanges()
        {
            int raised = 0;
            PropertyChangedEventHandler count = (sender, e) => raised += e.PropertyName == nameof(vm.StatusText) ? 1 : 0;
            vm.PropertyChanged += count;
            // Appending changes the value and raises once; assigning the same value again must
            // raise nothing, so the count stays 1.
            vm.StatusText += "!";
            vm.StatusText = vm.StatusText;
            vm.PropertyChanged -= count;
            Assert.Equal(1, raised);
        }

        [Fact]
        public void CommandIsEnabledUnlessItsPredicateSaysNo()
        {
            // With no predicate given, the command counts as enabled.
            Assert.True(new RelayCommand(o => { }).CanExecute(null!));
            var command = new RelayCommand(o => { }, o => o is string);
            Assert.True(command.CanExecute("file"));
            Assert.False(command.CanExecute(1));
        }
    }
}
