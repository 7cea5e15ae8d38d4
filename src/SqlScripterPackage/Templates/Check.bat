@echo off
rem Check step of the migration package
