@echo off
rem LoadData step of the migration package
